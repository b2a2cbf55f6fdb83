/*
 * Names tracked analytics events, one per screen view or tap across the home, payments, policies,
 * roadside, claims, login and sign-up flows.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public enum FirebaseEventNames
    {
        /// <summary>
        /// Values are positional, from Biometrics at 0 to Contact_Claims_Call at 54. LogEventNames
        /// holds these names plus four more, starting with More_AutoPay after More_Logout. From
        /// there on, equal names carry different numbers; for example, More_User_Profile is 27 here
        /// and 28 there. Any mapping between the two enums must therefore go by name, not by
        /// integer.
        /// </summary>
        Biometrics,
        Call_911_Click,
        Call_RoadsideNumber_Click,
        Claims_Call_Click,
        Claims_Home_Click,
        Claims_Store_Locator,
        Edit_Policy_Call,
        Edit_Policy_Store_Locator,
        Home_Brand_Return,
        Home_Claims_Clicks,
        Home_ID_Card_Click,
        Home_More,
        Home_Pay_Now_Click,
        Home_Pay_Now_Recent_Payments,
        Home_Reinstate_Now,
        Home_Roadside_Click,
        Home_View_All_Payments,
        Login,
        LoginView_Appeared,
        Make_Payment_Current,
        Make_Payment_New_Method,
        Make_Payment_Other,
        Make_Payment_Select_Card,
        Make_Payment_Select_Check,
        More_Contact_Us,
        More_Edit_Profile,
        More_Logout,
        More_User_Profile,
        Payments_Home_Click,
        Payments_Pay_Now_Click,
        Phone_Dialer_Clicked,
        Policies_Edit_Policy_Click,
        Policies_Home_Click,
        Policies_ID_Card_Click,
        Policies_PDF_View,
        Roadside_Checklist_Click,
        Roadside_Continue,
        Roadside_Confirm_Location_Screen_View,
        Roadside_Drop_Off_Screen_View,
        Roadside_GetStatus_Click,
        Roadside_Location_Screen_View,
        Roadside_Location_Search_Screen_View,
        Roadside_Notes_Added,
        Roadside_Request_Complete_Click_Cancel,
        Roadside_Service_TypeRequested,
        Roadside_Vehicle_selected,
        SubmitPayment,
        SubmitPaymentSuccessful,
        /// <summary>
        /// ToString on a member yields its exact spelling, so the lowercase sign_up and the mixed
        /// casing carry through wherever a name becomes text.
        /// </summary>
        sign_up,
        Claims_Home_Expect,
        Claims_Home_Report_Online,
        Claims_Home_Contact_Claims,
        Claims_Expect_Online,
        Claims_Expect_Call,
        Contact_Claims_Call
    }
}
