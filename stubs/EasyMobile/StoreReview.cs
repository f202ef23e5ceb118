// Stand-in for EasyMobile's StoreReview: a rating request prints the dialog it would show.
using UnityEngine;

namespace EasyMobile {
	public class RatingDialogContent {
		internal readonly string Title, Message;

		public RatingDialogContent(string title, string message, string lowRatingMessage, string rateNowButtonText,
			string laterButtonText, string refuseButtonText, string storeRatingTitle, string cancelButtonText, string feedbackButtonText) {
			Title = title; Message = message;
		}
	}

	public static class StoreReview {
		/// <summary>
		/// Always true here; EasyMobile first checks its configured request limits and delays.
		/// </summary>
		public static bool CanRequestRating() { return true; }

		public static void RequestRating(RatingDialogContent content) {
			Debug.Log("Rating dialog: " + content.Title + " - " + content.Message);
		}
	}
}
