/*
 * Defines three gender values, with Unknown as the zero value.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
