/*
 * Event data for an ad that failed to load, holding only a settable Message.
 */
namespace GoogleMobileAds.Api
{
	using System;

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {

        }

        public string Message { get; set; }
    }
}
