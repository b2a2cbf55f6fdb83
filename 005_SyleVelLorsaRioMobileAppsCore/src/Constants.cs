using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SyleVel.LorsaRio.MobileApps.Core;

    /// <summary>
    /// Class Constants.
    /// </summary>
    public class Constants
    {
	/// <summary>
	/// The name of droid constant
	/// </summary>
	public const string nameOfDADroid = "com.sylevel.lorsario.mobileapps";
        /// <summary>
        /// The name of ENDROID constant
        /// </summary>
        public const string nameOfENDroid = "com.sylevel.lorsario.mobileapps.encompass";
        /// <summary>
        /// The name of NGDROID constant
        /// </summary>
        public const string nameOfNGDroid = "com.sylevel.lorsario.jaltarix";
        /// <summary>
        /// The name of di os constant
        /// </summary>
        public const string nameOfDAiOS = "sylevel.lorsario.mobileapps";
        /// <summary>
        /// The name of EN i os constant
        /// </summary>
        public const string nameOfENiOS = "sylevel.lorsario.mobileapps.encompass";
        /// <summary>
        /// The name of NG i os constant
        /// </summary>
        public const string nameOfNGiOS = "sylevel.lorsario.jaltarix";
        /// <summary>
        /// The elec-check payment cache name constant
        /// </summary>
        public const string ECheckPaymentCacheName = "ECheckPaymentCacheName";
        /// <summary>
        /// The authentication user constant
        /// </summary>
        public const string AuthUser = "AuthUser";
        /// <summary>
        /// The remember user constant
        /// </summary>
        public const string RememberUser = "Remember-Me";
        /// <summary>
        /// The has logged in before constant
        /// </summary>
        public const string HasLoggedInBefore = "HasLoggedInBefore";
        /// <summary>
        /// The first time logged in constant
        /// </summary>
        public const string FirstTimeLoggedIn = "FirstTimeLoggedIn";
        /// <summary>
        /// The display renewal policy constant
        /// </summary>
        public const string DisplayRenewalPolicy = "DisplayRenewalPolicy";
        /// <summary>
        /// The biometric enrollment constant
        /// </summary>
        public const string BiometricEnrollment = "BiometricEnrollment";
        /// <summary>
        /// The persisted user constant
        /// </summary>
        public const string PersistedUser = "PersistedUser";
        /// <summary>
        /// The encrypted password constant
        /// </summary>
        public const string EncryptedPassword = "EncryptedPw";
        /// <summary>
        /// The password requirements constant
        /// </summary>
        public const string PasswordRequirements = "Must be 12-16 characters and include three of the following: one lowercase letter, one uppercase letter, one number, and one special character.";
        /// <summary>
        /// The biometric face image constant
        /// </summary>
        public const string BiometricFaceImage = "icon_biometric_face";
        /// <summary>
        /// The biometric finger print image constant
        /// </summary>
        public const string BiometricFingerPrintImage = "icon_biometric_finger_print";
        /// <summary>
        /// The password requirement string constant
        /// </summary>
        public const string PasswordRequirementString = "(Passwords must be 12-16 characters and contain at least three of the following: 1. One lowercase letter 2. One uppercase letter 3. One number 4. One special character)";
        /// <summary>
        /// The required entry field validation constant CONST constant
        /// </summary>
        public const string RequiredEntryFieldValidationConst = "RequiredEntryFieldValidationError";
        /// <summary>
        /// The required password entry field validation constant CONST constant
        /// </summary>
        public const string RequiredPasswordEntryFieldValidationConst = "RequiredPasswordEntryFieldValidationError";
        /// <summary>
        /// The json content type constant
        /// </summary>
        public const string JSONContentType = "application/json";
        /// <summary>
        /// The account login constant
        /// </summary>
        public const string AccountLogin = "Account/Login";
        /// <summary>
        /// The account register insured constant
        /// </summary>
        public const string AccountRegisterInsured = "/Account/RegisterInsuredUser";
        /// <summary>
        /// The pop up button1 constant
        /// </summary>
        public const string PopUpButton1 = "AcceptButton";
        /// <summary>
        /// The pop up button2 constant
        /// </summary>
        public const string PopUpButton2 = "DeclineButton";
        /// <summary>
        /// The pop up close button constant
        /// </summary>
        public const string PopUpCloseButton = "CloseButton";
        /// <summary>
        /// The find my policy text constant
        /// </summary>
        public const string FindMyPolicyText = "<p><strong><span style=\"color:#595959\">Check your policy documents or </span></strong></p><br><p><strong><span style=\"color:#595959\">call us.</span></strong></p>";
        /// <summary>
        /// The registration status token constant
        /// </summary>
        public const string RegistrationStatusToken = "RegistrationStatusToken";
        /// <summary>
        /// The password update status token constant
        /// </summary>
        public const string PasswordUpdateStatusToken = "PasswordUpdateStatusToken";
        /// <summary>
        /// The payment processed token constant
        /// </summary>
        public const string PaymentProcessedToken = "PaymentProcessed";
        /// <summary>
        /// The unmodified number constant
        /// </summary>
        public const string Unmodified_Number = "UNMODIFIED_NUMBER:";
        /// <summary>
        /// The per person per accident constant
        /// </summary>
        public const string PerPersonPerAccident = "PerPersonPerAccident:";
        /// <summary>
        /// The per day till maximum constant
        /// </summary>
        public const string PerDayTillMaximum = "PerDayTillMaximum:";
        /// <summary>
        /// The display less than full amount warning constant
        /// </summary>
        public const string DisplayLessThanFullAmountWarning = "DisplayLessThanFullAmountWarning";
        /// <summary>
        /// The roadside resume data constant
        /// </summary>
        public const string RoadsideResumeData = "RoadsideResumeData";
        //TabBarStrip Tokens
        /// <summary>
        /// The tab strip initial setup constant
        /// </summary>
        public const string TabStripInitialSetup = "TabStripInitialSetup";
        /// <summary>
        /// The tab strip feature change constant
        /// </summary>
        public const string TabStripFeatureChange = "TabStripFeatureChange";
        /// <summary>
        /// The tab strip style change constant
        /// </summary>
        public const string TabStripStyleChange = "TabStripStyleChange";
        //E-sign Tokens
        /// <summary>
        /// The event update payment data constant
        /// </summary>
        public const string EventUpdatePaymentData = "EventUpdatePaymentData";
        /// <summary>
        /// The esign status data constant
        /// </summary>
        public const string EsignStatusData = "EsignStatusData";
        /// <summary>
        /// The e sign result constant
        /// </summary>
        public const string ESignResult = "ESignResult";
        /// <summary>
        /// Enum PopUpButtonMode
        /// </summary>
        public enum PopUpButtonMode
        {
            /// <summary>
            /// The close only
            /// </summary>
            CloseOnly,
            /// <summary>
            /// The one button
            /// </summary>
            OneButton,
            /// <summary>
            /// The two buttons
            /// </summary>
            TwoButtons,
            /// <summary>
            /// The no buttons
            /// </summary>
            NoButtons
        };
	/// <summary>
	/// Enum PopUpIcon
	/// </summary>
	public enum PopUpIcon
	{
	    /// <summary>
	    /// The none
	    /// </summary>
	    None,
	    /// <summary>
	    /// The information
	    /// </summary>
	    Info,
	    /// <summary>
	    /// The success
	    /// </summary>
	    Success,
	    /// <summary>
	    /// The warning
	    /// </summary>
	    Warning
	};
    }
    
    /// <summary>
    /// Class PolicyBaseUpdated.
    /// Implements the <see cref="ValueChangedMessage{System.String}" />
    /// </summary>
    /// <seealso cref="ValueChangedMessage{System.String}" />
    public class PolicyBaseUpdated : ValueChangedMessage<string>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="PolicyBaseUpdated"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public PolicyBaseUpdated(string value) :base(value)
        {

        }
    }

	/// <summary>
	/// Class EventDrivenUpdate.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class EventDrivenUpdate : ValueChangedMessage<string>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="EventDrivenUpdate"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public EventDrivenUpdate(string value) : base(value)
        {

        }
    }

	/// <summary>
	/// Class UpdateTabBarMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class UpdateTabBarMessage : ValueChangedMessage<string>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="UpdateTabBarMessage"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public UpdateTabBarMessage(string value) : base(value)
        {

        }
    }

	/// <summary>
	/// Class DashboardMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class DashboardMessage : ValueChangedMessage<string>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="DashboardMessage"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public DashboardMessage(string value) : base(value)
        {

        }
    }

	/// <summary>
	/// Class LoginMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class LoginMessage : ValueChangedMessage<string>
    {

	/// <summary>
	/// Initializes a new instance of the <see cref="LoginMessage"/> class.
	/// </summary>
	/// <param name="value">The value.</param>
	public LoginMessage(string value) : base(value)
        {

        }

	/// <summary>
	/// Gets or sets a value indicating whether [success].
	/// </summary>
	/// <value><c>true</c> if [success]; otherwise, <c>false</c>.</value>
	public bool Success { get; set; }

	/// <summary>
	/// Gets or sets the name of the user.
	/// </summary>
	/// <value>The name of the user.</value>
	public string UserName { get; set; }

	/// <summary>
	/// Gets or sets the password.
	/// </summary>
	/// <value>The password.</value>
	public string Password { get; set; }
    }

	/// <summary>
	/// Class BaseViewModelMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class BaseViewModelMessage : ValueChangedMessage<string>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseViewModelMessage"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public BaseViewModelMessage(string value) : base(value)
        {

        }

	/// <summary>
	/// Gets or sets a value indicating whether [show back button].
	/// </summary>
	/// <value><c>true</c> if [show back button]; otherwise, <c>false</c>.</value>
	public bool ShowBackButton { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [view popping].
	/// </summary>
	/// <value><c>true</c> if [view popping]; otherwise, <c>false</c>.</value>
	public bool ViewPopping { get; set; }
    }

	/// <summary>
	/// Class PolicyBaseViewModelMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class PolicyBaseViewModelMessage : ValueChangedMessage<string>
    {
        /// <summary>
        /// Event travels separately from Value, so receivers can read both. Event stays null unless
        /// the sender sets it.
        /// </summary>
        public PolicyBaseViewModelMessage(string value) : base(value)
        {

        }

	/// <summary>
	/// Gets or sets the event.
	/// </summary>
	/// <value>The event.</value>
	public string Event { get; set; }
    }

	/// <summary>
	/// Class AutoPayMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class AutoPayMessage : ValueChangedMessage<string>
    {
        /// <summary>
        /// A plain string payload. Senders and receivers must agree on the exact Value text,
        /// because the type adds no other fields.
        /// </summary>
        public AutoPayMessage(string value) : base(value) 
        {

        }
    }

	/// <summary>
	/// Class LogOffMessage.
	/// Implements the <see cref="ValueChangedMessage{System.String}" />
	/// </summary>
	/// <seealso cref="ValueChangedMessage{System.String}" />
    public class LogOffMessage : ValueChangedMessage<string>
    {
        /// <summary>
        /// A plain string payload with no extra fields. Receivers register by type through the
        /// messenger, so any LogOffMessage reaches every registered recipient.
        /// </summary>
        public LogOffMessage(string value) : base(value) 
        {

        }
    }
