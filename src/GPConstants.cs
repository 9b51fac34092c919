/*
 * Groups response, platform, service-mode, orientation, banner and billing enums as nested types
 * of a MonoBehaviour, so other code names them as GPConstants.EPlatformType and so on; the class
 * itself holds no fields or methods.
 */
using UnityEngine;

namespace Lorrotix.Platform
{
	public class GPConstants : MonoBehaviour {
		/// <summary>
		/// Zero marks success and -1 failure; any other integer cast to this enum has no named
		/// member.
		/// </summary>
		public enum EResponseCode
		{
			EResponseCodeOK = 0,
			EResponseCodeFail = -1,
		}

		public enum EResponseType
		{
			EResponseTypeOK = 0,
			EResponseTypeError = 1,
		}

		/// <summary>
		/// Values are not sequential: Facebook and GooglePlus are 0 and 1, Guest, GooglePlay and
		/// GameCenter are 1000-1002, Auto is 10000 and None is -1, so casting 2 gives an unnamed
		/// value.
		/// </summary>
		public enum EPlatformType
		{
			EPlatformTypeNone = -1,
			EPlatformTypeAuto = 10000,
			EPlatformTypeGuest = 1000,
			EPlatformTypeFacebook = 0,
			EPlatformTypeGooglePlus = 1,
			EPlatformTypeGooglePlay = 1001,
			EPlatformTypeGameCenter = 1002,
		}

		public enum EServiceMode
		{
			EServiceModeAlpha = -1,
			EServiceModeBeta = 0,
			EServiceModeReal = 1,
		}

		/// <summary>
		/// Portrait is 1 and LandScape is 3; no member has the value 2.
		/// </summary>
		public enum EScreenOrientation
		{
			EScreenOrientationAll = 0,
			EScreenOrientationPortrait = 1,
			EScreenOrientationLandScape = 3,
		}

		public enum EBannerType
		{
			EBannerTypeNone = 0,
			EBannerTypeSlideVerticalTop = 1,
			EBannerTypeSlideVerticalBottom = 2,
			EBannerTypeSlideHorizontalTop = 3,
			EBannerTypeSlideHorizontalBottom = 4,
			EBannerTypeBigVerticalCenter = 5,
			EBannerTypeBigVerticalCenterFull = 6,
			EBannerTypeBigHorizontalCenter = 7,
			EBannerTypeBigHorizontalCenterFull = 8,
			EBannerTypeWebVerticalCenter = 9,
			EBannerTypeWebHorizontalCenter = 10,
			EBannerTypeWebVerticalCenterFull = 11,
			EBannerTypeWebHorizontalCenterFull = 12,
		}

		public enum EBannerActionType
		{
			EBannerActionTypeShow = 0,
			EBannerActionTypeLinkTouch = 1,
			EBannerActionTypeLinkPayment = 2,
		}

		/// <summary>
		/// Both failure states are negative and both success states are zero or above, so a value
		/// &gt;= 0 test separates success from failure.
		/// </summary>
		public enum EBillingState
		{
			EBILLING_CANCELED = -2,
			EBILLING_FAILED = -1,
			EBILLING_SUCCESSED = 0,
			EBILLING_SUCCESSED_RESTORE = 1,
		}
	}
}
