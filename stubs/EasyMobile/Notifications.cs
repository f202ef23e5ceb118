// Stand-in for EasyMobile's Notifications: a local scheduler that keeps (and prints) what is scheduled until it is cancelled.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile {
	public class NotificationContent {
		public string title, body;
	}

	public static class Notifications {
		static bool initialized;

		// What is scheduled and not cancelled, in scheduling order (tests read it).
		public static readonly List<(TimeSpan delay, NotificationContent content)> Pending = new List<(TimeSpan, NotificationContent)>();

		public static void Init() { initialized = true; }

		public static bool IsInitialized() { return initialized; }

		public static void ScheduleLocalNotification(TimeSpan delay, NotificationContent content) {
			Pending.Add((delay, content));
			Debug.Log("Notification scheduled in " + delay + ": " + content.title + " - " + content.body);
		}

		public static void CancelAllPendingLocalNotifications() {
			Debug.Log("Notifications: " + Pending.Count + " pending cancelled");
			Pending.Clear();
		}

		// None is ever delivered while the game runs here, so there is none to clear.
		public static void ClearAllDeliveredNotifications() { }
	}
}
