/*
 * Names the two screen edges where a banner view can be placed.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public enum AdPosition
    {
        Top = 0,
        Bottom = 1
    }
}
