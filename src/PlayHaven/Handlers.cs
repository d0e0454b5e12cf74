/*
 * Declares the callback signatures and enums for PlayHaven request events; every handler except
 * SimpleDismissHandler takes the integer request id as its first parameter.
 */
namespace PlayHaven {
	public delegate void ErrorHandler(int requestId, Error error);
	public delegate void BadgeUpdateHandler(int requestId, string  badge);
	public delegate void RewardTriggerHandler(int requestId, Reward reward);
	public delegate void DidDisplayContentHandler(int requestId);
	public delegate void WillDisplayContentHandler(int requestId);
	public delegate void DismissHandler(int requestId, DismissType dismissType);
	/// <summary>
	/// Takes neither a request id nor a dismiss type.
	/// </summary>
	public delegate void SimpleDismissHandler();
	public delegate void PurchasePresentedTriggerHandler(int requestId, Purchase purchase);
	public delegate void RequestCompletedHandler(int requestId);
	public delegate void SuccessHandler(int requestId);

	public enum PurchaseResolution
	{
		Buy,
		Cancel,
		Error
	}

	public enum DismissType
	{
		/// <summary>
		/// Unknown is 0, the default value of any DismissType field.
		/// </summary>
		Unknown = 0,
		PHPublisherContentUnitTriggeredDismiss = 1,
		PHPublisherNativeCloseButtonTriggeredDismiss = 2,
		PHPublisherApplicationBackgroundTriggeredDismiss = 3,
		PHPublisherNoContentTriggeredDismiss = 4
	}
}
