#pragma warning disable 1591

namespace BRADEBEX.Droid
{
	/// <summary>Application data resources.</summary>
	public partial class Resource
	{

		public class String
		{

			// aapt resource value: 0x7F0E009A
			public const int abc_action_bar_home_description = 2131624090;

			// aapt resource value: 0x7F0E009B
			public const int abc_action_bar_up_description = 2131624091;

			// aapt resource value: 0x7F0E009C
			public const int abc_action_menu_overflow_description = 2131624092;

			// aapt resource value: 0x7F0E009D
			public const int abc_action_mode_done = 2131624093;

			// aapt resource value: 0x7F0E009F
			public const int abc_activitychooserview_choose_application = 2131624095;

			// aapt resource value: 0x7F0E009E
			public const int abc_activity_chooser_view_see_all = 2131624094;

			// aapt resource value: 0x7F0E00A0
			public const int abc_capital_off = 2131624096;

			// aapt resource value: 0x7F0E00A1
			public const int abc_capital_on = 2131624097;

			// aapt resource value: 0x7F0E00A2
			public const int abc_font_family_body_1_material = 2131624098;

			// aapt resource value: 0x7F0E00A3
			public const int abc_font_family_body_2_material = 2131624099;

			// aapt resource value: 0x7F0E00A4
			public const int abc_font_family_button_material = 2131624100;

			// aapt resource value: 0x7F0E00A5
			public const int abc_font_family_caption_material = 2131624101;

			// aapt resource value: 0x7F0E00A6
			public const int abc_font_family_display_1_material = 2131624102;

			// aapt resource value: 0x7F0E00A7
			public const int abc_font_family_display_2_material = 2131624103;

			// aapt resource value: 0x7F0E00A8
			public const int abc_font_family_display_3_material = 2131624104;

			// aapt resource value: 0x7F0E00A9
			public const int abc_font_family_display_4_material = 2131624105;

			// aapt resource value: 0x7F0E00AA
			public const int abc_font_family_headline_material = 2131624106;

			// aapt resource value: 0x7F0E00AB
			public const int abc_font_family_menu_material = 2131624107;

			// aapt resource value: 0x7F0E00AC
			public const int abc_font_family_subhead_material = 2131624108;

			// aapt resource value: 0x7F0E00AD
			public const int abc_font_family_title_material = 2131624109;

			// aapt resource value: 0x7F0E00AF
			public const int abc_searchview_description_clear = 2131624111;

			// aapt resource value: 0x7F0E00B0
			public const int abc_searchview_description_query = 2131624112;

			// aapt resource value: 0x7F0E00B1
			public const int abc_searchview_description_search = 2131624113;

			// aapt resource value: 0x7F0E00B2
			public const int abc_searchview_description_submit = 2131624114;

			// aapt resource value: 0x7F0E00B3
			public const int abc_searchview_description_voice = 2131624115;

			// aapt resource value: 0x7F0E00AE
			public const int abc_search_hint = 2131624110;

			// aapt resource value: 0x7F0E00B4
			public const int abc_shareactionprovider_share_with = 2131624116;

			// aapt resource value: 0x7F0E00B5
			public const int abc_shareactionprovider_share_with_application = 2131624117;

			// aapt resource value: 0x7F0E00B6
			public const int abc_toolbar_collapse_description = 2131624118;

			// aapt resource value: 0x7F0E0000
			public const int Activity_CreditCardPayment = 2131623936;

			// aapt resource value: 0x7F0E0001
			public const int Activity_DisplayRecipt = 2131623937;

			// aapt resource value: 0x7F0E0002
			public const int Activity_History = 2131623938;

			// aapt resource value: 0x7F0E0003
			public const int Activity_Login = 2131623939;

			// aapt resource value: 0x7F0E0004
			public const int Activity_Main = 2131623940;

			// aapt resource value: 0x7F0E0005
			public const int Activity_Payment = 2131623941;

			// aapt resource value: 0x7F0E0006
			public const int Activity_ProcessPayment = 2131623942;

			// aapt resource value: 0x7F0E0007
			public const int Activity_Profile = 2131623943;

			// aapt resource value: 0x7F0E0008
			public const int Activity_QnA = 2131623944;

			// aapt resource value: 0x7F0E0009
			public const int Activity_Register = 2131623945;

			// aapt resource value: 0x7F0E000A
			public const int Activity_RequestVec = 2131623946;

			// aapt resource value: 0x7F0E000B
			public const int Activity_ReservationDetail = 2131623947;

			// aapt resource value: 0x7F0E000C
			public const int Activity_Reserve = 2131623948;

			// aapt resource value: 0x7F0E000D
			public const int Activity_ResetPassword = 2131623949;

			// aapt resource value: 0x7F0E000E
			public const int Activity_Setting = 2131623950;

			// aapt resource value: 0x7F0E000F
			public const int Activity_TransactionHistory = 2131623951;

			// aapt resource value: 0x7F0E0010
			public const int Activity_TransactionHistoryDetail = 2131623952;

			// aapt resource value: 0x7F0E00B7
			public const int alert_AskContinue = 2131624119;

			// aapt resource value: 0x7F0E00B8
			public const int alert_AskDelete = 2131624120;

			// aapt resource value: 0x7F0E00B9
			public const int alert_AskExit = 2131624121;

			// aapt resource value: 0x7F0E00BA
			public const int alert_AskExitPayment = 2131624122;

			// aapt resource value: 0x7F0E00BB
			public const int alert_AskExitTtl = 2131624123;

			// aapt resource value: 0x7F0E00BC
			public const int alert_AskRetry = 2131624124;

			// aapt resource value: 0x7F0E00BD
			public const int alert_OpenNetwork = 2131624125;

			// aapt resource value: 0x7F0E00BE
			public const int alert_Retry = 2131624126;

			// aapt resource value: 0x7F0E00BF
			public const int alert_Title = 2131624127;

			// aapt resource value: 0x7F0E00C0
			public const int alert_TitleTimeout = 2131624128;

			// aapt resource value: 0x7F0E00C1
			public const int alert_btnAgree = 2131624129;

			// aapt resource value: 0x7F0E00C2
			public const int alert_btnAppStore = 2131624130;

			// aapt resource value: 0x7F0E00C3
			public const int alert_btnBack = 2131624131;

			// aapt resource value: 0x7F0E00C4
			public const int alert_btnDisagree = 2131624132;

			// aapt resource value: 0x7F0E00C5
			public const int alert_btnNo = 2131624133;

			// aapt resource value: 0x7F0E00C6
			public const int alert_btnOk = 2131624134;

			// aapt resource value: 0x7F0E00C7
			public const int alert_btnYes = 2131624135;

			// aapt resource value: 0x7F0E00C8
			public const int alert_errMsgDiskExp = 2131624136;

			// aapt resource value: 0x7F0E00C9
			public const int alert_errMsgInspection = 2131624137;

			// aapt resource value: 0x7F0E00CA
			public const int alert_errMsgNeedUpdate = 2131624138;

			// aapt resource value: 0x7F0E00CB
			public const int alert_errMsgNeedUpdateWebView = 2131624139;

			// aapt resource value: 0x7F0E00CC
			public const int alert_errMsgReason = 2131624140;

			// aapt resource value: 0x7F0E00CD
			public const int alert_errMsgTimeslot = 2131624141;

			// aapt resource value: 0x7F0E00CE
			public const int alert_errTimeout = 2131624142;

			// aapt resource value: 0x7F0E00CF
			public const int alert_reselateBranch = 2131624143;

			// aapt resource value: 0x7F0E0011
			public const int Answer_1 = 2131623953;

			// aapt resource value: 0x7F0E0012
			public const int Answer_10 = 2131623954;

			// aapt resource value: 0x7F0E0013
			public const int Answer_11 = 2131623955;

			// aapt resource value: 0x7F0E0014
			public const int Answer_12 = 2131623956;

			// aapt resource value: 0x7F0E0015
			public const int Answer_13 = 2131623957;

			// aapt resource value: 0x7F0E0016
			public const int Answer_14 = 2131623958;

			// aapt resource value: 0x7F0E0017
			public const int Answer_15 = 2131623959;

			// aapt resource value: 0x7F0E0018
			public const int Answer_16 = 2131623960;

			// aapt resource value: 0x7F0E0019
			public const int Answer_17 = 2131623961;

			// aapt resource value: 0x7F0E001A
			public const int Answer_18 = 2131623962;

			// aapt resource value: 0x7F0E001B
			public const int Answer_19 = 2131623963;

			// aapt resource value: 0x7F0E001C
			public const int Answer_2 = 2131623964;

			// aapt resource value: 0x7F0E001D
			public const int Answer_20 = 2131623965;

			// aapt resource value: 0x7F0E001E
			public const int Answer_24 = 2131623966;

			// aapt resource value: 0x7F0E001F
			public const int Answer_25 = 2131623967;

			// aapt resource value: 0x7F0E0020
			public const int Answer_26 = 2131623968;

			// aapt resource value: 0x7F0E0021
			public const int Answer_27 = 2131623969;

			// aapt resource value: 0x7F0E0022
			public const int Answer_28 = 2131623970;

			// aapt resource value: 0x7F0E0023
			public const int Answer_29 = 2131623971;

			// aapt resource value: 0x7F0E0024
			public const int Answer_3 = 2131623972;

			// aapt resource value: 0x7F0E0025
			public const int Answer_30 = 2131623973;

			// aapt resource value: 0x7F0E0026
			public const int Answer_31 = 2131623974;

			// aapt resource value: 0x7F0E0027
			public const int Answer_32 = 2131623975;

			// aapt resource value: 0x7F0E0028
			public const int Answer_33 = 2131623976;

			// aapt resource value: 0x7F0E0029
			public const int Answer_34 = 2131623977;

			// aapt resource value: 0x7F0E002A
			public const int Answer_35 = 2131623978;

			// aapt resource value: 0x7F0E002B
			public const int Answer_36 = 2131623979;

			// aapt resource value: 0x7F0E002C
			public const int Answer_37 = 2131623980;

			// aapt resource value: 0x7F0E002D
			public const int Answer_38 = 2131623981;

			// aapt resource value: 0x7F0E002E
			public const int Answer_39 = 2131623982;

			// aapt resource value: 0x7F0E002F
			public const int Answer_4 = 2131623983;

			// aapt resource value: 0x7F0E0030
			public const int Answer_40 = 2131623984;

			// aapt resource value: 0x7F0E0031
			public const int Answer_41 = 2131623985;

			// aapt resource value: 0x7F0E0032
			public const int Answer_42 = 2131623986;

			// aapt resource value: 0x7F0E0033
			public const int Answer_43 = 2131623987;

			// aapt resource value: 0x7F0E0034
			public const int Answer_44 = 2131623988;

			// aapt resource value: 0x7F0E0035
			public const int Answer_45 = 2131623989;

			// aapt resource value: 0x7F0E0036
			public const int Answer_46 = 2131623990;

			// aapt resource value: 0x7F0E0037
			public const int Answer_47 = 2131623991;

			// aapt resource value: 0x7F0E0038
			public const int Answer_48 = 2131623992;

			// aapt resource value: 0x7F0E0039
			public const int Answer_49 = 2131623993;

			// aapt resource value: 0x7F0E003A
			public const int Answer_5 = 2131623994;

			// aapt resource value: 0x7F0E003B
			public const int Answer_50 = 2131623995;

			// aapt resource value: 0x7F0E003C
			public const int Answer_51 = 2131623996;

			// aapt resource value: 0x7F0E003D
			public const int Answer_6 = 2131623997;

			// aapt resource value: 0x7F0E003E
			public const int Answer_7 = 2131623998;

			// aapt resource value: 0x7F0E003F
			public const int Answer_8 = 2131623999;

			// aapt resource value: 0x7F0E0040
			public const int Answer_9 = 2131624000;

			// aapt resource value: 0x7F0E00D1
			public const int appbar_scrolling_view_behavior = 2131624145;

			// aapt resource value: 0x7F0E00D0
			public const int app_name = 2131624144;

			// aapt resource value: 0x7F0E00D2
			public const int bottom_sheet_behavior = 2131624146;

			// aapt resource value: 0x7F0E0041
			public const int Branch = 2131624001;

			// aapt resource value: 0x7F0E00D3
			public const int btnPay = 2131624147;

			// aapt resource value: 0x7F0E00D4
			public const int btnPayment = 2131624148;

			// aapt resource value: 0x7F0E00D5
			public const int btnResetPassword = 2131624149;

			// aapt resource value: 0x7F0E00D6
			public const int btnSearch = 2131624150;

			// aapt resource value: 0x7F0E00D7
			public const int btn_Confirmation = 2131624151;

			// aapt resource value: 0x7F0E00D8
			public const int btn_login = 2131624152;

			// aapt resource value: 0x7F0E00D9
			public const int btn_signUp = 2131624153;

			// aapt resource value: 0x7F0E00DA
			public const int btn_update = 2131624154;

			// aapt resource value: 0x7F0E00DB
			public const int calendar = 2131624155;

			// aapt resource value: 0x7F0E0044
			public const int Card_ReservationNo = 2131624004;

			// aapt resource value: 0x7F0E00DC
			public const int character_counter_pattern = 2131624156;

			// aapt resource value: 0x7F0E0045
			public const int ChassicNo = 2131624005;

			// aapt resource value: 0x7F0E00DD
			public const int com_crashlytics_android_build_id = 2131624157;

			// aapt resource value: 0x7F0E00DE
			public const int common_google_play_services_unknown_issue = 2131624158;

			// aapt resource value: 0x7F0E0046
			public const int CreditCardNumber = 2131624006;

			// aapt resource value: 0x7F0E0042
			public const int CVV = 2131624002;

			// aapt resource value: 0x7F0E0043
			public const int CVVHelpText = 2131624003;

			// aapt resource value: 0x7F0E00E2
			public const int ddl_pleaseSelect = 2131624162;

			// aapt resource value: 0x7F0E00E3
			public const int ddl_pleaseSelectUsage = 2131624163;

			// aapt resource value: 0x7F0E00DF
			public const int ddl_SelectBranch = 2131624159;

			// aapt resource value: 0x7F0E00E0
			public const int ddl_SelectOne = 2131624160;

			// aapt resource value: 0x7F0E00E1
			public const int ddl_SelectRegion = 2131624161;

			// aapt resource value: 0x7F0E00E4
			public const int define_AndroidIconics = 2131624164;

			// aapt resource value: 0x7F0E00E5
			public const int description = 2131624165;

			// aapt resource value: 0x7F0E00E6
			public const int dl_AccountType = 2131624166;

			// aapt resource value: 0x7F0E00E7
			public const int dl_Address = 2131624167;

			// aapt resource value: 0x7F0E00E8
			public const int dl_Address1 = 2131624168;

			// aapt resource value: 0x7F0E00E9
			public const int dl_Address2 = 2131624169;

			// aapt resource value: 0x7F0E00EA
			public const int dl_BDM = 2131624170;

			// aapt resource value: 0x7F0E00EB
			public const int dl_BodyType = 2131624171;

			// aapt resource value: 0x7F0E00EC
			public const int dl_Branch = 2131624172;

			// aapt resource value: 0x7F0E00ED
			public const int dl_Brand = 2131624173;

			// aapt resource value: 0x7F0E00EE
			public const int dl_Category = 2131624174;

			// aapt resource value: 0x7F0E00EF
			public const int dl_ChassisNo = 2131624175;

			// aapt resource value: 0x7F0E00F0
			public const int dl_City = 2131624176;

			// aapt resource value: 0x7F0E00F1
			public const int dl_CompanyRegNo = 2131624177;

			// aapt resource value: 0x7F0E00F2
			public const int dl_DateOfBirth = 2131624178;

			// aapt resource value: 0x7F0E00F3
			public const int dl_DiskExpDate = 2131624179;

			// aapt resource value: 0x7F0E00F4
			public const int dl_EngineNo = 2131624180;

			// aapt resource value: 0x7F0E00F5
			public const int dl_FuelType = 2131624181;

			// aapt resource value: 0x7F0E00F6
			public const int dl_Gender = 2131624182;

			// aapt resource value: 0x7F0E00F7
			public const int dl_InspectionDetails = 2131624183;

			// aapt resource value: 0x7F0E00F8
			public const int dl_ModelName = 2131624184;

			// aapt resource value: 0x7F0E00F9
			public const int dl_MotorCapacity = 2131624185;

			// aapt resource value: 0x7F0E00FA
			public const int dl_NumberOfSeat = 2131624186;

			// aapt resource value: 0x7F0E00FB
			public const int dl_OwnerAddress = 2131624187;

			// aapt resource value: 0x7F0E00FC
			public const int dl_OwnerContact = 2131624188;

			// aapt resource value: 0x7F0E00FD
			public const int dl_OwnerIC = 2131624189;

			// aapt resource value: 0x7F0E00FE
			public const int dl_OwnerInformation = 2131624190;

			// aapt resource value: 0x7F0E00FF
			public const int dl_OwnerName = 2131624191;

			// aapt resource value: 0x7F0E0100
			public const int dl_PostCode = 2131624192;

			// aapt resource value: 0x7F0E0101
			public const int dl_Postcode = 2131624193;

			// aapt resource value: 0x7F0E0102
			public const int dl_State = 2131624194;

			// aapt resource value: 0x7F0E0103
			public const int dl_Timeslot = 2131624195;

			// aapt resource value: 0x7F0E0104
			public const int dl_Usage = 2131624196;

			// aapt resource value: 0x7F0E0105
			public const int dl_VecInfo = 2131624197;

			// aapt resource value: 0x7F0E0106
			public const int dl_VecRegisterNo = 2131624198;

			// aapt resource value: 0x7F0E0107
			public const int dl_YearManufactured = 2131624199;

			// aapt resource value: 0x7F0E0108
			public const int err_Blacklist = 2131624200;

			// aapt resource value: 0x7F0E0109
			public const int err_ConnectionProblem = 2131624201;

			// aapt resource value: 0x7F0E010A
			public const int err_CreditCardNumber = 2131624202;

			// aapt resource value: 0x7F0E010B
			public const int err_CreditCardUnsupport = 2131624203;

			// aapt resource value: 0x7F0E0111
			public const int err_email = 2131624209;

			// aapt resource value: 0x7F0E010C
			public const int err_General = 2131624204;

			// aapt resource value: 0x7F0E010D
			public const int err_InspectionCombination = 2131624205;

			// aapt resource value: 0x7F0E010E
			public const int err_InvalidReasonCombimation = 2131624206;

			// aapt resource value: 0x7F0E010F
			public const int err_PasswordNotMatch = 2131624207;

			// aapt resource value: 0x7F0E0110
			public const int err_SelectionVechicleCorerctly = 2131624208;

			// aapt resource value: 0x7F0E0112
			public const int err_vehicleDup = 2131624210;

			// aapt resource value: 0x7F0E0047
			public const int ExpiryDate = 2131624007;

			// aapt resource value: 0x7F0E0048
			public const int ExpiryDateHelpText = 2131624008;

			// aapt resource value: 0x7F0E0113
			public const int google_app_id = 2131624211;

			// aapt resource value: 0x7F0E0114
			public const int gst = 2131624212;

			// aapt resource value: 0x7F0E0049
			public const int GuideContent_Unrealeast = 2131624009;

			// aapt resource value: 0x7F0E004A
			public const int GuideHeader_Unreleast = 2131624010;

			// aapt resource value: 0x7F0E0115
			public const int guide_AddMore = 2131624213;

			// aapt resource value: 0x7F0E0116
			public const int guide_Payment = 2131624214;

			// aapt resource value: 0x7F0E0117
			public const int guide_Welcome = 2131624215;

			// aapt resource value: 0x7F0E0118
			public const int guide_titleAddMore = 2131624216;

			// aapt resource value: 0x7F0E0119
			public const int guide_titlePayment = 2131624217;

			// aapt resource value: 0x7F0E011A
			public const int guide_titleWelcome = 2131624218;

			// aapt resource value: 0x7F0E011B
			public const int hint_description = 2131624219;

			// aapt resource value: 0x7F0E011C
			public const int hint_name = 2131624220;

			// aapt resource value: 0x7F0E011D
			public const int info = 2131624221;

			// aapt resource value: 0x7F0E011E
			public const int info_BDM = 2131624222;

			// aapt resource value: 0x7F0E004B
			public const int Inspection = 2131624011;

			// aapt resource value: 0x7F0E004C
			public const int LabelImageView_Upcoming = 2131624012;

			// aapt resource value: 0x7F0E011F
			public const int lbl_Address1 = 2131624223;

			// aapt resource value: 0x7F0E0120
			public const int lbl_Address2 = 2131624224;

			// aapt resource value: 0x7F0E0121
			public const int lbl_AlmostFull = 2131624225;

			// aapt resource value: 0x7F0E0122
			public const int lbl_AttendeeContact = 2131624226;

			// aapt resource value: 0x7F0E0123
			public const int lbl_AttendeeIC = 2131624227;

			// aapt resource value: 0x7F0E0124
			public const int lbl_AttendeeName = 2131624228;

			// aapt resource value: 0x7F0E0125
			public const int lbl_Available = 2131624229;

			// aapt resource value: 0x7F0E0126
			public const int lbl_BDM = 2131624230;

			// aapt resource value: 0x7F0E0127
			public const int lbl_BarcodeInstruction = 2131624231;

			// aapt resource value: 0x7F0E0128
			public const int lbl_BodyType = 2131624232;

			// aapt resource value: 0x7F0E0129
			public const int lbl_Brand = 2131624233;

			// aapt resource value: 0x7F0E012A
			public const int lbl_BuyerBank = 2131624234;

			// aapt resource value: 0x7F0E012B
			public const int lbl_Category = 2131624235;

			// aapt resource value: 0x7F0E012C
			public const int lbl_ChassisNo = 2131624236;

			// aapt resource value: 0x7F0E012D
			public const int lbl_City = 2131624237;

			// aapt resource value: 0x7F0E012E
			public const int lbl_ContectNo = 2131624238;

			// aapt resource value: 0x7F0E012F
			public const int lbl_CreditCard = 2131624239;

			// aapt resource value: 0x7F0E0130
			public const int lbl_CreditCardNumber = 2131624240;

			// aapt resource value: 0x7F0E0131
			public const int lbl_Date = 2131624241;

			// aapt resource value: 0x7F0E0132
			public const int lbl_Email = 2131624242;

			// aapt resource value: 0x7F0E0133
			public const int lbl_EmailHelper = 2131624243;

			// aapt resource value: 0x7F0E0134
			public const int lbl_EngineNo = 2131624244;

			// aapt resource value: 0x7F0E0135
			public const int lbl_FPXTransactionNo = 2131624245;

			// aapt resource value: 0x7F0E0136
			public const int lbl_FPXTransactionTime = 2131624246;

			// aapt resource value: 0x7F0E0137
			public const int lbl_Female = 2131624247;

			// aapt resource value: 0x7F0E0138
			public const int lbl_ForgotPassword = 2131624248;

			// aapt resource value: 0x7F0E0139
			public const int lbl_FuelType = 2131624249;

			// aapt resource value: 0x7F0E013A
			public const int lbl_Full = 2131624250;

			// aapt resource value: 0x7F0E013B
			public const int lbl_Inspection = 2131624251;

			// aapt resource value: 0x7F0E013C
			public const int lbl_InspectionReason = 2131624252;

			// aapt resource value: 0x7F0E013D
			public const int lbl_InstructionAttendee = 2131624253;

			// aapt resource value: 0x7F0E013E
			public const int lbl_InstructionBranch = 2131624254;

			// aapt resource value: 0x7F0E013F
			public const int lbl_InstructionConformation = 2131624255;

			// aapt resource value: 0x7F0E0140
			public const int lbl_Language = 2131624256;

			// aapt resource value: 0x7F0E0141
			public const int lbl_Male = 2131624257;

			// aapt resource value: 0x7F0E0142
			public const int lbl_ManyDays = 2131624258;

			// aapt resource value: 0x7F0E0143
			public const int lbl_ModelName = 2131624259;

			// aapt resource value: 0x7F0E0144
			public const int lbl_MotorCapacity = 2131624260;

			// aapt resource value: 0x7F0E0145
			public const int lbl_Name = 2131624261;

			// aapt resource value: 0x7F0E0146
			public const int lbl_NameOnCard = 2131624262;

			// aapt resource value: 0x7F0E0147
			public const int lbl_NoCarPlate = 2131624263;

			// aapt resource value: 0x7F0E0148
			public const int lbl_NoIc = 2131624264;

			// aapt resource value: 0x7F0E0149
			public const int lbl_NotAvalable = 2131624265;

			// aapt resource value: 0x7F0E014A
			public const int lbl_NumberOfSeat = 2131624266;

			// aapt resource value: 0x7F0E014B
			public const int lbl_OneDay = 2131624267;

			// aapt resource value: 0x7F0E014C
			public const int lbl_OthersInspection = 2131624268;

			// aapt resource value: 0x7F0E014D
			public const int lbl_OwnerAddress = 2131624269;

			// aapt resource value: 0x7F0E014E
			public const int lbl_OwnerContact = 2131624270;

			// aapt resource value: 0x7F0E014F
			public const int lbl_OwnerIC = 2131624271;

			// aapt resource value: 0x7F0E0150
			public const int lbl_OwnerName = 2131624272;

			// aapt resource value: 0x7F0E0151
			public const int lbl_PaidBy = 2131624273;

			// aapt resource value: 0x7F0E0152
			public const int lbl_Password = 2131624274;

			// aapt resource value: 0x7F0E0153
			public const int lbl_PayentType = 2131624275;

			// aapt resource value: 0x7F0E0154
			public const int lbl_PostCode = 2131624276;

			// aapt resource value: 0x7F0E0155
			public const int lbl_RegName = 2131624277;

			// aapt resource value: 0x7F0E0156
			public const int lbl_Representative = 2131624278;

			// aapt resource value: 0x7F0E0157
			public const int lbl_ReservationID = 2131624279;

			// aapt resource value: 0x7F0E0158
			public const int lbl_SellerOrderNo = 2131624280;

			// aapt resource value: 0x7F0E0159
			public const int lbl_Signup = 2131624281;

			// aapt resource value: 0x7F0E015A
			public const int lbl_State = 2131624282;

			// aapt resource value: 0x7F0E015B
			public const int lbl_Thankyou = 2131624283;

			// aapt resource value: 0x7F0E015C
			public const int lbl_Usage = 2131624284;

			// aapt resource value: 0x7F0E015D
			public const int lbl_UsageEmptyMessage = 2131624285;

			// aapt resource value: 0x7F0E015E
			public const int lbl_VecRegisterNo = 2131624286;

			// aapt resource value: 0x7F0E015F
			public const int lbl_VehicleOwner = 2131624287;

			// aapt resource value: 0x7F0E0160
			public const int lbl_YearManufactured = 2131624288;

			// aapt resource value: 0x7F0E0161
			public const int lbl_ZeroDay = 2131624289;

			// aapt resource value: 0x7F0E0162
			public const int lbl_rePassword = 2131624290;

			// aapt resource value: 0x7F0E0163
			public const int lbl_rePasswordHelpText = 2131624291;

			// aapt resource value: 0x7F0E0164
			public const int lbl_selectBranch = 2131624292;

			// aapt resource value: 0x7F0E0165
			public const int lbl_selectInspectionType = 2131624293;

			// aapt resource value: 0x7F0E0166
			public const int lbl_selectState = 2131624294;

			// aapt resource value: 0x7F0E0167
			public const int lbl_showMore = 2131624295;

			// aapt resource value: 0x7F0E0168
			public const int lbl_spinerPrompt = 2131624296;

			// aapt resource value: 0x7F0E0169
			public const int learn_more = 2131624297;

			// aapt resource value: 0x7F0E016A
			public const int library_AndroidIconics_author = 2131624298;

			// aapt resource value: 0x7F0E016B
			public const int library_AndroidIconics_authorWebsite = 2131624299;

			// aapt resource value: 0x7F0E016C
			public const int library_AndroidIconics_isOpenSource = 2131624300;

			// aapt resource value: 0x7F0E016D
			public const int library_AndroidIconics_libraryDescription = 2131624301;

			// aapt resource value: 0x7F0E016E
			public const int library_AndroidIconics_libraryName = 2131624302;

			// aapt resource value: 0x7F0E016F
			public const int library_AndroidIconics_libraryVersion = 2131624303;

			// aapt resource value: 0x7F0E0170
			public const int library_AndroidIconics_libraryWebsite = 2131624304;

			// aapt resource value: 0x7F0E0171
			public const int library_AndroidIconics_licenseId = 2131624305;

			// aapt resource value: 0x7F0E0172
			public const int library_AndroidIconics_owner = 2131624306;

			// aapt resource value: 0x7F0E0173
			public const int library_AndroidIconics_repositoryLink = 2131624307;

			// aapt resource value: 0x7F0E0174
			public const int library_AndroidIconics_year = 2131624308;

			// aapt resource value: 0x7F0E0175
			public const int login = 2131624309;

			// aapt resource value: 0x7F0E0176
			public const int lvl_Complete = 2131624310;

			// aapt resource value: 0x7F0E0177
			public const int lvl_Pass = 2131624311;

			// aapt resource value: 0x7F0E0178
			public const int main = 2131624312;

			// aapt resource value: 0x7F0E004D
			public const int Menu_AboutUs = 2131624013;

			// aapt resource value: 0x7F0E004E
			public const int Menu_History = 2131624014;

			// aapt resource value: 0x7F0E004F
			public const int Menu_Logout = 2131624015;

			// aapt resource value: 0x7F0E0050
			public const int Menu_PrivatePolicy = 2131624016;

			// aapt resource value: 0x7F0E0051
			public const int Menu_Profile = 2131624017;

			// aapt resource value: 0x7F0E0052
			public const int Menu_Reservation = 2131624018;

			// aapt resource value: 0x7F0E0053
			public const int Menu_Setting = 2131624019;

			// aapt resource value: 0x7F0E0179
			public const int mr_button_content_description = 2131624313;

			// aapt resource value: 0x7F0E017A
			public const int mr_cast_button_connected = 2131624314;

			// aapt resource value: 0x7F0E017B
			public const int mr_cast_button_connecting = 2131624315;

			// aapt resource value: 0x7F0E017C
			public const int mr_cast_button_disconnected = 2131624316;

			// aapt resource value: 0x7F0E017D
			public const int mr_chooser_searching = 2131624317;

			// aapt resource value: 0x7F0E017E
			public const int mr_chooser_title = 2131624318;

			// aapt resource value: 0x7F0E017F
			public const int mr_controller_album_art = 2131624319;

			// aapt resource value: 0x7F0E0180
			public const int mr_controller_casting_screen = 2131624320;

			// aapt resource value: 0x7F0E0181
			public const int mr_controller_close_description = 2131624321;

			// aapt resource value: 0x7F0E0182
			public const int mr_controller_collapse_group = 2131624322;

			// aapt resource value: 0x7F0E0183
			public const int mr_controller_disconnect = 2131624323;

			// aapt resource value: 0x7F0E0184
			public const int mr_controller_expand_group = 2131624324;

			// aapt resource value: 0x7F0E0185
			public const int mr_controller_no_info_available = 2131624325;

			// aapt resource value: 0x7F0E0186
			public const int mr_controller_no_media_selected = 2131624326;

			// aapt resource value: 0x7F0E0187
			public const int mr_controller_pause = 2131624327;

			// aapt resource value: 0x7F0E0188
			public const int mr_controller_play = 2131624328;

			// aapt resource value: 0x7F0E0189
			public const int mr_controller_stop = 2131624329;

			// aapt resource value: 0x7F0E018A
			public const int mr_controller_stop_casting = 2131624330;

			// aapt resource value: 0x7F0E018B
			public const int mr_controller_volume_slider = 2131624331;

			// aapt resource value: 0x7F0E018C
			public const int mr_system_route_name = 2131624332;

			// aapt resource value: 0x7F0E018D
			public const int mr_user_route_category_name = 2131624333;

			// aapt resource value: 0x7F0E018E
			public const int msg_CompanyAccount = 2131624334;

			// aapt resource value: 0x7F0E0054
			public const int Msg_PayToProceed = 2131624020;

			// aapt resource value: 0x7F0E0190
			public const int msg_ServiceNotAvalable = 2131624336;

			// aapt resource value: 0x7F0E0191
			public const int msg_diskExp = 2131624337;

			// aapt resource value: 0x7F0E0192
			public const int msg_full = 2131624338;

			// aapt resource value: 0x7F0E0193
			public const int msg_maintenance = 2131624339;

			// aapt resource value: 0x7F0E018F
			public const int msg_NoUpcomingInspection = 2131624335;

			// aapt resource value: 0x7F0E0194
			public const int msg_obd = 2131624340;

			// aapt resource value: 0x7F0E0195
			public const int msg_promo_vvi = 2131624341;

			// aapt resource value: 0x7F0E0196
			public const int msg_rescheduled = 2131624342;

			// aapt resource value: 0x7F0E0055
			public const int Msg_successResetPassword = 2131624021;

			// aapt resource value: 0x7F0E0197
			public const int msg_update = 2131624343;

			// aapt resource value: 0x7F0E0056
			public const int NameOnCard = 2131624022;

			// aapt resource value: 0x7F0E0198
			public const int next = 2131624344;

			// aapt resource value: 0x7F0E0199
			public const int notnow = 2131624345;

			// aapt resource value: 0x7F0E019A
			public const int ok = 2131624346;

			// aapt resource value: 0x7F0E019B
			public const int password_toggle_content_description = 2131624347;

			// aapt resource value: 0x7F0E019C
			public const int path_password_eye = 2131624348;

			// aapt resource value: 0x7F0E019D
			public const int path_password_eye_mask_strike_through = 2131624349;

			// aapt resource value: 0x7F0E019E
			public const int path_password_eye_mask_visible = 2131624350;

			// aapt resource value: 0x7F0E019F
			public const int path_password_strike_through = 2131624351;

			// aapt resource value: 0x7F0E01A0
			public const int previous = 2131624352;

			// aapt resource value: 0x7F0E01A1
			public const int processingFees = 2131624353;

			// aapt resource value: 0x7F0E01A2
			public const int progressDialog_ConnectionToBank = 2131624354;

			// aapt resource value: 0x7F0E01A3
			public const int progressDialog_Login = 2131624355;

			// aapt resource value: 0x7F0E01A4
			public const int progressDialog_Wait = 2131624356;

			// aapt resource value: 0x7F0E01A5
			public const int quantity = 2131624357;

			// aapt resource value: 0x7F0E0057
			public const int Question_1 = 2131624023;

			// aapt resource value: 0x7F0E0058
			public const int Question_10 = 2131624024;

			// aapt resource value: 0x7F0E0059
			public const int Question_11 = 2131624025;

			// aapt resource value: 0x7F0E005A
			public const int Question_12 = 2131624026;

			// aapt resource value: 0x7F0E005B
			public const int Question_13 = 2131624027;

			// aapt resource value: 0x7F0E005C
			public const int Question_14 = 2131624028;

			// aapt resource value: 0x7F0E005D
			public const int Question_15 = 2131624029;

			// aapt resource value: 0x7F0E005E
			public const int Question_16 = 2131624030;

			// aapt resource value: 0x7F0E005F
			public const int Question_17 = 2131624031;

			// aapt resource value: 0x7F0E0060
			public const int Question_18 = 2131624032;

			// aapt resource value: 0x7F0E0061
			public const int Question_19 = 2131624033;

			// aapt resource value: 0x7F0E0062
			public const int Question_2 = 2131624034;

			// aapt resource value: 0x7F0E0063
			public const int Question_20 = 2131624035;

			// aapt resource value: 0x7F0E0064
			public const int Question_24 = 2131624036;

			// aapt resource value: 0x7F0E0065
			public const int Question_25 = 2131624037;

			// aapt resource value: 0x7F0E0066
			public const int Question_26 = 2131624038;

			// aapt resource value: 0x7F0E0067
			public const int Question_27 = 2131624039;

			// aapt resource value: 0x7F0E0068
			public const int Question_28 = 2131624040;

			// aapt resource value: 0x7F0E0069
			public const int Question_29 = 2131624041;

			// aapt resource value: 0x7F0E006A
			public const int Question_3 = 2131624042;

			// aapt resource value: 0x7F0E006B
			public const int Question_30 = 2131624043;

			// aapt resource value: 0x7F0E006C
			public const int Question_31 = 2131624044;

			// aapt resource value: 0x7F0E006D
			public const int Question_32 = 2131624045;

			// aapt resource value: 0x7F0E006E
			public const int Question_33 = 2131624046;

			// aapt resource value: 0x7F0E006F
			public const int Question_34 = 2131624047;

			// aapt resource value: 0x7F0E0070
			public const int Question_35 = 2131624048;

			// aapt resource value: 0x7F0E0071
			public const int Question_36 = 2131624049;

			// aapt resource value: 0x7F0E0072
			public const int Question_37 = 2131624050;

			// aapt resource value: 0x7F0E0073
			public const int Question_38 = 2131624051;

			// aapt resource value: 0x7F0E0074
			public const int Question_39 = 2131624052;

			// aapt resource value: 0x7F0E0075
			public const int Question_4 = 2131624053;

			// aapt resource value: 0x7F0E0076
			public const int Question_40 = 2131624054;

			// aapt resource value: 0x7F0E0077
			public const int Question_41 = 2131624055;

			// aapt resource value: 0x7F0E0078
			public const int Question_42 = 2131624056;

			// aapt resource value: 0x7F0E0079
			public const int Question_43 = 2131624057;

			// aapt resource value: 0x7F0E007A
			public const int Question_44 = 2131624058;

			// aapt resource value: 0x7F0E007B
			public const int Question_45 = 2131624059;

			// aapt resource value: 0x7F0E007C
			public const int Question_46 = 2131624060;

			// aapt resource value: 0x7F0E007D
			public const int Question_47 = 2131624061;

			// aapt resource value: 0x7F0E007E
			public const int Question_48 = 2131624062;

			// aapt resource value: 0x7F0E007F
			public const int Question_49 = 2131624063;

			// aapt resource value: 0x7F0E0080
			public const int Question_5 = 2131624064;

			// aapt resource value: 0x7F0E0081
			public const int Question_50 = 2131624065;

			// aapt resource value: 0x7F0E0082
			public const int Question_51 = 2131624066;

			// aapt resource value: 0x7F0E0083
			public const int Question_6 = 2131624067;

			// aapt resource value: 0x7F0E0084
			public const int Question_7 = 2131624068;

			// aapt resource value: 0x7F0E0085
			public const int Question_8 = 2131624069;

			// aapt resource value: 0x7F0E0086
			public const int Question_9 = 2131624070;

			// aapt resource value: 0x7F0E01A6
			public const int radio_female = 2131624358;

			// aapt resource value: 0x7F0E01A7
			public const int radio_male = 2131624359;

			// aapt resource value: 0x7F0E0087
			public const int RepresentativeName = 2131624071;

			// aapt resource value: 0x7F0E0088
			public const int ReservationDate = 2131624072;

			// aapt resource value: 0x7F0E01A8
			public const int reservationTitle = 2131624360;

			// aapt resource value: 0x7F0E01A9
			public const int search_menu_title = 2131624361;

			// aapt resource value: 0x7F0E01AA
			public const int signin = 2131624362;

			// aapt resource value: 0x7F0E01AB
			public const int signing_in = 2131624363;

			// aapt resource value: 0x7F0E01AC
			public const int status_bar_notification_info_overflow = 2131624364;

			// aapt resource value: 0x7F0E0089
			public const int Step = 2131624073;

			// aapt resource value: 0x7F0E01AD
			public const int subtotal = 2131624365;

			// aapt resource value: 0x7F0E01AE
			public const int tFaqC = 2131624366;

			// aapt resource value: 0x7F0E01AF
			public const int tab2 = 2131624367;

			// aapt resource value: 0x7F0E01B0
			public const int tbl_DiskExpDate = 2131624368;

			// aapt resource value: 0x7F0E01B1
			public const int tbl_Expired = 2131624369;

			// aapt resource value: 0x7F0E01B2
			public const int tbl_RegNo = 2131624370;

			// aapt resource value: 0x7F0E01B3
			public const int text = 2131624371;

			// aapt resource value: 0x7F0E008A
			public const int TimeSlot = 2131624074;

			// aapt resource value: 0x7F0E01B4
			public const int title = 2131624372;

			// aapt resource value: 0x7F0E01B5
			public const int titleQA_Break = 2131624373;

			// aapt resource value: 0x7F0E01B6
			public const int titleQA_MoveInfo = 2131624374;

			// aapt resource value: 0x7F0E01B7
			public const int titleQA_Refund = 2131624375;

			// aapt resource value: 0x7F0E01B8
			public const int titleQA_Reservation = 2131624376;

			// aapt resource value: 0x7F0E01B9
			public const int titleQA_generalInfo = 2131624377;

			// aapt resource value: 0x7F0E01BA
			public const int titleQA_generalInfoForCommecial = 2131624378;

			// aapt resource value: 0x7F0E01BB
			public const int titleQA_payment = 2131624379;

			// aapt resource value: 0x7F0E01BC
			public const int titleQA_register = 2131624380;

			// aapt resource value: 0x7F0E01BD
			public const int titleQA_status = 2131624381;

			// aapt resource value: 0x7F0E01BE
			public const int tnc = 2131624382;

			// aapt resource value: 0x7F0E01BF
			public const int tnc_fpx = 2131624383;

			// aapt resource value: 0x7F0E01C0
			public const int tnc_register = 2131624384;

			// aapt resource value: 0x7F0E01C1
			public const int tnc_reservation = 2131624385;

			// aapt resource value: 0x7F0E01C2
			public const int toast_FinishedPayment = 2131624386;

			// aapt resource value: 0x7F0E01C3
			public const int toast_NoHistory = 2131624387;

			// aapt resource value: 0x7F0E01C4
			public const int toast_TryAgain = 2131624388;

			// aapt resource value: 0x7F0E01C5
			public const int toast_regSuccess = 2131624389;

			// aapt resource value: 0x7F0E01C7
			public const int ttl_Sumarry = 2131624391;

			// aapt resource value: 0x7F0E01C6
			public const int total = 2131624390;

			// aapt resource value: 0x7F0E008B
			public const int TotalAmount = 2131624075;

			// aapt resource value: 0x7F0E01C8
			public const int ttl_loginInformation = 2131624392;

			// aapt resource value: 0x7F0E01C9
			public const int ttl_personalInformation = 2131624393;

			// aapt resource value: 0x7F0E01CA
			public const int ttl_timeleft = 2131624394;

			// aapt resource value: 0x7F0E008C
			public const int Ttl_AttenderInfo = 2131624076;

			// aapt resource value: 0x7F0E008D
			public const int Ttl_BranchSelection = 2131624077;

			// aapt resource value: 0x7F0E008E
			public const int Ttl_CompulsoryDocuments = 2131624078;

			// aapt resource value: 0x7F0E008F
			public const int Ttl_Confirmation = 2131624079;

			// aapt resource value: 0x7F0E0090
			public const int Ttl_DateSelection = 2131624080;

			// aapt resource value: 0x7F0E0091
			public const int Ttl_Inspection = 2131624081;

			// aapt resource value: 0x7F0E0092
			public const int Ttl_InspectionInfo = 2131624082;

			// aapt resource value: 0x7F0E0093
			public const int Ttl_InspectionSelection = 2131624083;

			// aapt resource value: 0x7F0E0094
			public const int Ttl_PaymentMethod = 2131624084;

			// aapt resource value: 0x7F0E0095
			public const int Ttl_TimeSelection = 2131624085;

			// aapt resource value: 0x7F0E0096
			public const int Ttl_Tnc = 2131624086;

			// aapt resource value: 0x7F0E0097
			public const int Ttl_UpcomingInscpetion = 2131624087;

			// aapt resource value: 0x7F0E0098
			public const int Ttl_VehicleInfo = 2131624088;

			// aapt resource value: 0x7F0E0099
			public const int VecRegNo = 2131624089;

			// aapt resource value: 0x7F0E01CB
			public const int version_number = 2131624395;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}

#pragma warning restore 1591
