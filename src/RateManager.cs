using UnityEngine;
using EasyMobile;

/// <summary>
/// Shows the EasyMobile store rating dialog with localized text, either on demand or as a
/// conditional prompt.
/// </summary>
public class RateManager : MonoBehaviour
{
    public Animation rateGO;
    public static Animation rate;
    void Awake()
    {
        rate = rateGO;
    }
    
    public void Rate()
    {
        // The argument order is fixed by the RatingDialogContent constructor, and $PRODUCT_NAME is
        // left in the text for EasyMobile to replace.
        RatingDialogContent content = new RatingDialogContent(
            Localization.Get("Rate") + " $PRODUCT_NAME",   // Title
            Localization.Get("How would you rate") + " $PRODUCT_NAME?",   // Message
            Localization.Get("That's bad. Would you like to give us some feedback instead?"),  // Bad rating message
            Localization.Get("Awesome! Let's do it!"),   // "Rate Now" button label
            Localization.Get("Not Now"),                 // "Later" button label
            Localization.Get("Don't Ask Again"),         // "No, Thanks" button label
            Localization.Get("Rate Now!"),               // Store rating title
            Localization.Get("Cancel"),                  // Store rating cancellation button
            Localization.Get("Send Feedback")            // Feedback button
        );
        
        // Unlike RatePrompt, this does not check the "Rate" flag, CanRequestRating or the COPPA
        // flag.
        StoreReview.RequestRating(content);
    }
    
    public static void RatePrompt()
    {
        
        // Prompts only when the "Rate" flag is 1, EasyMobile still allows a request, and the
        // player is not flagged as COPPA.
        if (PlayerPrefs.GetInt("Rate") == 1 && StoreReview.CanRequestRating() && !AgeManager.isCoppa)
        {
            RatingDialogContent content = new RatingDialogContent(
                Localization.Get("Rate") + " $PRODUCT_NAME",   // Title
                Localization.Get("How would you rate") + " $PRODUCT_NAME?",   // Message
                Localization.Get("That's bad. Would you like to give us some feedback instead?"),  // Bad rating message
                Localization.Get("Awesome! Let's do it!"),   // "Rate Now" button label
                Localization.Get("Not Now"),                 // "Later" button label
                Localization.Get("Don't Ask Again"),         // "No, Thanks" button label
                Localization.Get("Rate Now!"),               // Store rating title
                Localization.Get("Cancel"),                  // Store rating cancellation button
                Localization.Get("Send Feedback")            // Feedback button
            );
        
            StoreReview.RequestRating(content);
        }
    }
    
    public void RateBad()
    {
    }
    
    public void RateGood()
    {
    }

    public void RateNo()
    {
    }
    
    public void RateLater()
    {
    }
}
