#pragma warning disable 1591

namespace BRADEBEX.Droid
{
	/// <summary>Application data resources.</summary>
	public partial class Resource
	{

		public class Animation
		{

			// aapt resource value: 0x7F010000
			public const int anim_fadeinout = 2130771968;

			// aapt resource value: 0x7F010001
			public const int slide_in_left = 2130771969;

			// aapt resource value: 0x7F010002
			public const int slide_in_out_right_slowly = 2130771970;

			// aapt resource value: 0x7F010003
			public const int slide_out_right = 2130771971;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}

		public class Color
		{

			// aapt resource value: 0x7F040000
			public const int ColorAccent = 2130968576;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}

		public class Drawable
		{

			// aapt resource value: 0x7F060000
			public const int bgbusy = 2131099648;

			// aapt resource value: 0x7F060001
			public const int bgFull = 2131099649;

			// aapt resource value: 0x7F060002
			public const int cvvSample = 2131099650;

			// aapt resource value: 0x7F060003
			public const int i_HamburgerMenu = 2131099651;

			// aapt resource value: 0x7F060004
			public const int ic_open_new_tab = 2131099652;

			// aapt resource value: 0x7F060005
			public const int ic_remove_red_24dp = 2131099653;

			// aapt resource value: 0x7F060006
			public const int next = 2131099654;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}

		public class Id
		{

			// aapt resource value: 0x7F070000
			public const int action_refresh = 2131165184;

			// aapt resource value: 0x7F070001
			public const int btnBookingDelete = 2131165185;

			// aapt resource value: 0x7F070002
			public const int btnConfirmation = 2131165186;

			// aapt resource value: 0x7F070003
			public const int btnDownloadFaq = 2131165187;

			// aapt resource value: 0x7F070004
			public const int btnLogIn = 2131165188;

			// aapt resource value: 0x7F070005
			public const int btnNextDay = 2131165189;

			// aapt resource value: 0x7F070006
			public const int btnPayment = 2131165190;

			// aapt resource value: 0x7F070007
			public const int btnPrevDay = 2131165191;

			// aapt resource value: 0x7F070008
			public const int btnSelectBranch = 2131165192;

			// aapt resource value: 0x7F070009
			public const int btnSend = 2131165193;

			// aapt resource value: 0x7F07000A
			public const int btnShare = 2131165194;

			// aapt resource value: 0x7F07000B
			public const int btnSignUp = 2131165195;

			// aapt resource value: 0x7F07000C
			public const int btnUpgrade = 2131165196;

			// aapt resource value: 0x7F07000D
			public const int btnView = 2131165197;

			// aapt resource value: 0x7F07000E
			public const int cbxNoCarPlateNum = 2131165198;

			// aapt resource value: 0x7F07000F
			public const int cvDate = 2131165199;

			// aapt resource value: 0x7F070010
			public const int detail_LnLayout = 2131165200;

			// aapt resource value: 0x7F070011
			public const int DisplayReceipt_CardTypeLayout = 2131165201;

			// aapt resource value: 0x7F070012
			public const int DisplayReceipt_PaymentMethodLayout = 2131165202;

			// aapt resource value: 0x7F070013
			public const int drawer_layout = 2131165203;

			// aapt resource value: 0x7F070014
			public const int etAddress1 = 2131165204;

			// aapt resource value: 0x7F070015
			public const int etAddress2 = 2131165205;

			// aapt resource value: 0x7F070016
			public const int etCardNumber = 2131165206;

			// aapt resource value: 0x7F070017
			public const int etChassisNo = 2131165207;

			// aapt resource value: 0x7F070018
			public const int etCity = 2131165208;

			// aapt resource value: 0x7F070019
			public const int etCVV = 2131165209;

			// aapt resource value: 0x7F07001A
			public const int etDiscExpiry = 2131165210;

			// aapt resource value: 0x7F07001B
			public const int etEmail = 2131165211;

			// aapt resource value: 0x7F07001C
			public const int etEngineCapacity = 2131165212;

			// aapt resource value: 0x7F07001D
			public const int etEngineNo = 2131165213;

			// aapt resource value: 0x7F07001E
			public const int etModel = 2131165214;

			// aapt resource value: 0x7F07001F
			public const int etName = 2131165215;

			// aapt resource value: 0x7F070020
			public const int etNameOnCard = 2131165216;

			// aapt resource value: 0x7F070021
			public const int etOwnerIC = 2131165217;

			// aapt resource value: 0x7F070022
			public const int etOwnerName = 2131165218;

			// aapt resource value: 0x7F070023
			public const int etOwnerPhone = 2131165219;

			// aapt resource value: 0x7F070024
			public const int etPassword = 2131165220;

			// aapt resource value: 0x7F070025
			public const int etPostCode = 2131165221;

			// aapt resource value: 0x7F070026
			public const int etRegNo = 2131165222;

			// aapt resource value: 0x7F070027
			public const int etRePassword = 2131165223;

			// aapt resource value: 0x7F070028
			public const int etSeat = 2131165224;

			// aapt resource value: 0x7F070029
			public const int fab_addVec = 2131165225;

			// aapt resource value: 0x7F07002A
			public const int fabAdd = 2131165226;

			// aapt resource value: 0x7F07002B
			public const int fabNext = 2131165227;

			// aapt resource value: 0x7F07002C
			public const int fabPayment = 2131165228;

			// aapt resource value: 0x7F07002D
			public const int featureSwitch = 2131165229;

			// aapt resource value: 0x7F07002E
			public const int ibCvv = 2131165230;

			// aapt resource value: 0x7F07002F
			public const int imgPhoto = 2131165231;

			// aapt resource value: 0x7F070030
			public const int item_ic_calender_tv_date = 2131165232;

			// aapt resource value: 0x7F070031
			public const int item_ic_calender_tv_date_left = 2131165233;

			// aapt resource value: 0x7F070032
			public const int item_ic_calender_tv_time = 2131165234;

			// aapt resource value: 0x7F070033
			public const int item_ic_calender_tv_time_desc = 2131165235;

			// aapt resource value: 0x7F070034
			public const int iv_barcode = 2131165236;

			// aapt resource value: 0x7F070035
			public const int ivImageDisplay = 2131165237;

			// aapt resource value: 0x7F070036
			public const int ivMore = 2131165238;

			// aapt resource value: 0x7F070037
			public const int layout_inspection_lay = 2131165239;

			// aapt resource value: 0x7F070038
			public const int layoutCardDetail = 2131165240;

			// aapt resource value: 0x7F070039
			public const int layoutFPXBank = 2131165241;

			// aapt resource value: 0x7F07003A
			public const int lbl = 2131165242;

			// aapt resource value: 0x7F07003B
			public const int lblExpired = 2131165243;

			// aapt resource value: 0x7F07003C
			public const int linout_rep_info = 2131165244;

			// aapt resource value: 0x7F07003D
			public const int linout_timeslot = 2131165245;

			// aapt resource value: 0x7F07003E
			public const int listView_FnA = 2131165246;

			// aapt resource value: 0x7F07003F
			public const int llChassicNo = 2131165247;

			// aapt resource value: 0x7F070040
			public const int llInspectionDetail = 2131165248;

			// aapt resource value: 0x7F070041
			public const int llList = 2131165249;

			// aapt resource value: 0x7F070042
			public const int llMainLayout = 2131165250;

			// aapt resource value: 0x7F070043
			public const int llPanel = 2131165251;

			// aapt resource value: 0x7F070044
			public const int llRegNo = 2131165252;

			// aapt resource value: 0x7F070045
			public const int lvFpxBank = 2131165253;

			// aapt resource value: 0x7F070046
			public const int lvInspectionDetail = 2131165254;

			// aapt resource value: 0x7F070047
			public const int lvInspectionType = 2131165255;

			// aapt resource value: 0x7F070048
			public const int lvPackageDetails = 2131165256;

			// aapt resource value: 0x7F070049
			public const int lvReason = 2131165257;

			// aapt resource value: 0x7F07004A
			public const int lvSetting = 2131165258;

			// aapt resource value: 0x7F07004B
			public const int lvTimeSlot = 2131165259;

			// aapt resource value: 0x7F07004C
			public const int lvUser = 2131165260;

			// aapt resource value: 0x7F07004D
			public const int lvUserLay = 2131165261;

			// aapt resource value: 0x7F07004E
			public const int lvVehicle = 2131165262;

			// aapt resource value: 0x7F07004F
			public const int Main_Frame = 2131165263;

			// aapt resource value: 0x7F070050
			public const int menu_share = 2131165264;

			// aapt resource value: 0x7F070051
			public const int menuTHDDownload = 2131165265;

			// aapt resource value: 0x7F070052
			public const int metRepIC = 2131165266;

			// aapt resource value: 0x7F070053
			public const int metRepName = 2131165267;

			// aapt resource value: 0x7F070054
			public const int metRepPhone = 2131165268;

			// aapt resource value: 0x7F070055
			public const int mRecyclerView = 2131165269;

			// aapt resource value: 0x7F070056
			public const int nav_main_faqs = 2131165270;

			// aapt resource value: 0x7F070057
			public const int nav_main_history = 2131165271;

			// aapt resource value: 0x7F070058
			public const int nav_main_logout = 2131165272;

			// aapt resource value: 0x7F070059
			public const int nav_main_profile = 2131165273;

			// aapt resource value: 0x7F07005A
			public const int nav_main_reservation = 2131165274;

			// aapt resource value: 0x7F07005B
			public const int nav_main_setting = 2131165275;

			// aapt resource value: 0x7F07005C
			public const int nav_view = 2131165276;

			// aapt resource value: 0x7F07005D
			public const int radio1 = 2131165277;

			// aapt resource value: 0x7F07005E
			public const int radio2 = 2131165278;

			// aapt resource value: 0x7F07005F
			public const int rgRepInfo = 2131165279;

			// aapt resource value: 0x7F070060
			public const int rl = 2131165280;

			// aapt resource value: 0x7F070061
			public const int rlProgress = 2131165281;

			// aapt resource value: 0x7F070062
			public const int rvClaimList = 2131165282;

			// aapt resource value: 0x7F070063
			public const int rvFaqDetail = 2131165283;

			// aapt resource value: 0x7F070064
			public const int rvFaqTitle = 2131165284;

			// aapt resource value: 0x7F070065
			public const int rvList = 2131165285;

			// aapt resource value: 0x7F070066
			public const int rvTransactionHistory = 2131165286;

			// aapt resource value: 0x7F070067
			public const int searchResultLvReservation = 2131165287;

			// aapt resource value: 0x7F070068
			public const int smlCancel = 2131165288;

			// aapt resource value: 0x7F070069
			public const int spBodyType = 2131165289;

			// aapt resource value: 0x7F07006A
			public const int spBranch = 2131165290;

			// aapt resource value: 0x7F07006B
			public const int spCategory = 2131165291;

			// aapt resource value: 0x7F07006C
			public const int spFuelType = 2131165292;

			// aapt resource value: 0x7F07006D
			public const int spMaker = 2131165293;

			// aapt resource value: 0x7F07006E
			public const int spnMM = 2131165294;

			// aapt resource value: 0x7F07006F
			public const int spnYY = 2131165295;

			// aapt resource value: 0x7F0700C4
			public const int spOwnerState = 2131165380;

			// aapt resource value: 0x7F070070
			public const int spState = 2131165296;

			// aapt resource value: 0x7F070071
			public const int spUsage = 2131165297;

			// aapt resource value: 0x7F070072
			public const int spVehicleType = 2131165298;

			// aapt resource value: 0x7F070073
			public const int spYear = 2131165299;

			// aapt resource value: 0x7F070074
			public const int tab = 2131165300;

			// aapt resource value: 0x7F070075
			public const int tabLayout = 2131165301;

			// aapt resource value: 0x7F070076
			public const int tevOwnerIC = 2131165302;

			// aapt resource value: 0x7F070077
			public const int tevOwnerName = 2131165303;

			// aapt resource value: 0x7F070078
			public const int tevOwnerPhone = 2131165304;

			// aapt resource value: 0x7F070079
			public const int textView33 = 2131165305;

			// aapt resource value: 0x7F07007A
			public const int textViewReserveGst = 2131165306;

			// aapt resource value: 0x7F07007B
			public const int textViewReserveProcessingFees = 2131165307;

			// aapt resource value: 0x7F07007C
			public const int textViewReserveSubTotal = 2131165308;

			// aapt resource value: 0x7F07007D
			public const int textViewReserveTotal = 2131165309;

			// aapt resource value: 0x7F07007E
			public const int textViewSubTotal = 2131165310;

			// aapt resource value: 0x7F07007F
			public const int toolbar = 2131165311;

			// aapt resource value: 0x7F070080
			public const int toolbar_subtitle = 2131165312;

			// aapt resource value: 0x7F070081
			public const int toolbar_title = 2131165313;

			// aapt resource value: 0x7F070082
			public const int transaction_recyclerView = 2131165314;

			// aapt resource value: 0x7F070083
			public const int trItem = 2131165315;

			// aapt resource value: 0x7F070084
			public const int tv_DateSlot = 2131165316;

			// aapt resource value: 0x7F070085
			public const int tvBranch = 2131165317;

			// aapt resource value: 0x7F070086
			public const int tvbusy = 2131165318;

			// aapt resource value: 0x7F070087
			public const int tvCardholderName = 2131165319;

			// aapt resource value: 0x7F070088
			public const int tvChassicNo = 2131165320;

			// aapt resource value: 0x7F070089
			public const int tvChassiNo = 2131165321;

			// aapt resource value: 0x7F07008A
			public const int tvConvenienceFee = 2131165322;

			// aapt resource value: 0x7F07008B
			public const int tvCountDown = 2131165323;

			// aapt resource value: 0x7F07008C
			public const int tvDate = 2131165324;

			// aapt resource value: 0x7F07008D
			public const int tvDetail = 2131165325;

			// aapt resource value: 0x7F07008E
			public const int tvDetails = 2131165326;

			// aapt resource value: 0x7F07008F
			public const int tvemail = 2131165327;

			// aapt resource value: 0x7F070090
			public const int tvForgotPassword = 2131165328;

			// aapt resource value: 0x7F070091
			public const int tvFPX_BankBranch = 2131165329;

			// aapt resource value: 0x7F070092
			public const int tvFPX_ID = 2131165330;

			// aapt resource value: 0x7F070093
			public const int tvFPX_SellerOrderNo = 2131165331;

			// aapt resource value: 0x7F070094
			public const int tvFPX_TXNDatetime = 2131165332;

			// aapt resource value: 0x7F070095
			public const int tvGst = 2131165333;

			// aapt resource value: 0x7F070096
			public const int tvGstLabelColonLay = 2131165334;

			// aapt resource value: 0x7F070097
			public const int tvGstValLay = 2131165335;

			// aapt resource value: 0x7F070098
			public const int tvHeader = 2131165336;

			// aapt resource value: 0x7F070099
			public const int tvInspectionBranch = 2131165337;

			// aapt resource value: 0x7F07009A
			public const int tvInspectionPerformed = 2131165338;

			// aapt resource value: 0x7F07009B
			public const int tvInspectionSelected = 2131165339;

			// aapt resource value: 0x7F07009C
			public const int tvMasderCardNumber = 2131165340;

			// aapt resource value: 0x7F07009D
			public const int tvName = 2131165341;

			// aapt resource value: 0x7F07009E
			public const int tvPaidBy = 2131165342;

			// aapt resource value: 0x7F07009F
			public const int tvPaymentGatewayFeeValLay = 2131165343;

			// aapt resource value: 0x7F0700A0
			public const int tvPrice = 2131165344;

			// aapt resource value: 0x7F0700A1
			public const int tvReasonTitle = 2131165345;

			// aapt resource value: 0x7F0700A2
			public const int tvRegisterNew = 2131165346;

			// aapt resource value: 0x7F0700A3
			public const int tvRepensatieve = 2131165347;

			// aapt resource value: 0x7F0700A4
			public const int tvRepresentative = 2131165348;

			// aapt resource value: 0x7F0700A5
			public const int tvReservationDate = 2131165349;

			// aapt resource value: 0x7F0700A6
			public const int tvReservationId = 2131165350;

			// aapt resource value: 0x7F0700A7
			public const int tvReservationTime = 2131165351;

			// aapt resource value: 0x7F0700A8
			public const int tvResevationCode = 2131165352;

			// aapt resource value: 0x7F0700A9
			public const int tvStatus = 2131165353;

			// aapt resource value: 0x7F0700AA
			public const int tvSubtotal = 2131165354;

			// aapt resource value: 0x7F0700AB
			public const int tvSubTotalValLay = 2131165355;

			// aapt resource value: 0x7F0700AC
			public const int tvTime = 2131165356;

			// aapt resource value: 0x7F0700AD
			public const int tvTitle = 2131165357;

			// aapt resource value: 0x7F0700AE
			public const int tvTotal = 2131165358;

			// aapt resource value: 0x7F0700AF
			public const int tvTotalAmount = 2131165359;

			// aapt resource value: 0x7F0700B0
			public const int tvTotalValLay = 2131165360;

			// aapt resource value: 0x7F0700B1
			public const int tvVecRegNo = 2131165361;

			// aapt resource value: 0x7F0700B2
			public const int tvVehicleRegisrationNo = 2131165362;

			// aapt resource value: 0x7F0700B3
			public const int tvVersion = 2131165363;

			// aapt resource value: 0x7F0700B4
			public const int txtBranch = 2131165364;

			// aapt resource value: 0x7F0700B5
			public const int txtCarCarPlateNO = 2131165365;

			// aapt resource value: 0x7F0700B6
			public const int txtCountdown = 2131165366;

			// aapt resource value: 0x7F0700B7
			public const int txtcountdowntitle = 2131165367;

			// aapt resource value: 0x7F0700B8
			public const int txtdate = 2131165368;

			// aapt resource value: 0x7F0700B9
			public const int txtDaysLeft = 2131165369;

			// aapt resource value: 0x7F0700BA
			public const int txtDetail = 2131165370;

			// aapt resource value: 0x7F0700BB
			public const int txtEmptyTimeslot = 2131165371;

			// aapt resource value: 0x7F0700BC
			public const int txtHeader = 2131165372;

			// aapt resource value: 0x7F0700BD
			public const int txtItem = 2131165373;

			// aapt resource value: 0x7F0700BE
			public const int txtName = 2131165374;

			// aapt resource value: 0x7F0700BF
			public const int txtStepView = 2131165375;

			// aapt resource value: 0x7F0700C0
			public const int vehicle = 2131165376;

			// aapt resource value: 0x7F0700C1
			public const int wbPayment = 2131165377;

			// aapt resource value: 0x7F0700C2
			public const int wvPayment = 2131165378;

			// aapt resource value: 0x7F0700C3
			public const int wvWebPage = 2131165379;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}

		public class Layout
		{

			// aapt resource value: 0x7F090000
			public const int actFnAQT = 2131296256;

			// aapt resource value: 0x7F090001
			public const int activity_account_profile = 2131296257;

			// aapt resource value: 0x7F090002
			public const int activity_demo_payment = 2131296258;

			// aapt resource value: 0x7F090003
			public const int activity_demo_process_payment = 2131296259;

			// aapt resource value: 0x7F090004
			public const int activity_login = 2131296260;

			// aapt resource value: 0x7F090005
			public const int activity_main = 2131296261;

			// aapt resource value: 0x7F090006
			public const int activity_maintenance = 2131296262;

			// aapt resource value: 0x7F090007
			public const int activity_payment = 2131296263;

			// aapt resource value: 0x7F090008
			public const int activity_register = 2131296264;

			// aapt resource value: 0x7F090009
			public const int activity_reservation_detail = 2131296265;

			// aapt resource value: 0x7F09000A
			public const int activity_resetpassword = 2131296266;

			// aapt resource value: 0x7F09000B
			public const int activity_setting = 2131296267;

			// aapt resource value: 0x7F09000C
			public const int activity_transaction_detail = 2131296268;

			// aapt resource value: 0x7F09000D
			public const int branch_selection_fragment = 2131296269;

			// aapt resource value: 0x7F09000E
			public const int confirmation_fragment = 2131296270;

			// aapt resource value: 0x7F09000F
			public const int CreditCardFragment = 2131296271;

			// aapt resource value: 0x7F090010
			public const int CreditCardPayment = 2131296272;

			// aapt resource value: 0x7F090011
			public const int dialog_upgrade = 2131296273;

			// aapt resource value: 0x7F090012
			public const int dlg_imageview = 2131296274;

			// aapt resource value: 0x7F090013
			public const int dlg_inspectiondetail = 2131296275;

			// aapt resource value: 0x7F090014
			public const int DoublechartLayout = 2131296276;

			// aapt resource value: 0x7F090015
			public const int FandQTitleTemplate = 2131296277;

			// aapt resource value: 0x7F090016
			public const int frag_faq_detail = 2131296278;

			// aapt resource value: 0x7F090017
			public const int frag_faq_title = 2131296279;

			// aapt resource value: 0x7F090018
			public const int frag_inspection_selection = 2131296280;

			// aapt resource value: 0x7F090019
			public const int frag_selectdate = 2131296281;

			// aapt resource value: 0x7F09001A
			public const int frag_vehicle_info = 2131296282;

			// aapt resource value: 0x7F09001B
			public const int Fragment_PaymentGetWay = 2131296283;

			// aapt resource value: 0x7F09001C
			public const int Fragment_RepresentativeInfo = 2131296284;

			// aapt resource value: 0x7F09001D
			public const int Fragment_TimeSelection = 2131296285;

			// aapt resource value: 0x7F09001E
			public const int item_inspection_calender = 2131296286;

			// aapt resource value: 0x7F09001F
			public const int listdetaildescriptiontemplate = 2131296287;

			// aapt resource value: 0x7F090020
			public const int listdetailFAQtemplate = 2131296288;

			// aapt resource value: 0x7F090021
			public const int listdetailheadertemplate = 2131296289;

			// aapt resource value: 0x7F090022
			public const int listdetailtextfieldtemplate = 2131296290;

			// aapt resource value: 0x7F090023
			public const int ListViewItemTime = 2131296291;

			// aapt resource value: 0x7F090024
			public const int nav_header = 2131296292;

			// aapt resource value: 0x7F090025
			public const int OutstandingResult = 2131296293;

			// aapt resource value: 0x7F090026
			public const int ProcessPayment = 2131296294;

			// aapt resource value: 0x7F090027
			public const int RequestVecInformation = 2131296295;

			// aapt resource value: 0x7F090028
			public const int Reserve = 2131296296;

			// aapt resource value: 0x7F090029
			public const int rowListDetail = 2131296297;

			// aapt resource value: 0x7F09002A
			public const int rowListDetailHeader = 2131296298;

			// aapt resource value: 0x7F09002B
			public const int rowListDetailNoDetail = 2131296299;

			// aapt resource value: 0x7F09002C
			public const int rowPaymentType = 2131296300;

			// aapt resource value: 0x7F09002D
			public const int rowReceipt = 2131296301;

			// aapt resource value: 0x7F09002E
			public const int rowReceiptNoSwap = 2131296302;

			// aapt resource value: 0x7F09002F
			public const int settingListView = 2131296303;

			// aapt resource value: 0x7F090030
			public const int SettingSwitch = 2131296304;

			// aapt resource value: 0x7F090031
			public const int spinner_layout = 2131296305;

			// aapt resource value: 0x7F090032
			public const int spinner_list = 2131296306;

			// aapt resource value: 0x7F090033
			public const int tabsCustom = 2131296307;

			// aapt resource value: 0x7F090034
			public const int toolbar = 2131296308;

			// aapt resource value: 0x7F090035
			public const int TransactionHistory = 2131296309;

			// aapt resource value: 0x7F090036
			public const int transactionhistory_detaillayout = 2131296310;

			// aapt resource value: 0x7F090037
			public const int transactionhistorytemplate = 2131296311;

			// aapt resource value: 0x7F090038
			public const int UpcommingInspectionItem = 2131296312;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}

		public class Menu
		{

			// aapt resource value: 0x7F0A0000
			public const int main_transaction = 2131361792;

			// aapt resource value: 0x7F0A0001
			public const int menu_drawer = 2131361793;

			// aapt resource value: 0x7F0A0002
			public const int menu_refresh = 2131361794;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}

		public class Mipmap
		{

			// aapt resource value: 0x7F0B0000
			public const int CVV = 2131427328;

			// aapt resource value: 0x7F0B0001
			public const int ic_launcher = 2131427329;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}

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

			// aapt resource value: 0x7F0E01CC
			public const int accttype = 2131624396;

			// aapt resource value: 0x7F0E01CD
			public const int Activity_Cancel = 2131624397;

			// aapt resource value: 0x7F0E01CE
			public const int Activity_ok = 2131624398;

			// aapt resource value: 0x7F0E01CF
			public const int Activity_PaymentSuccessful = 2131624399;

			// aapt resource value: 0x7F0E01D0
			public const int address = 2131624400;

			// aapt resource value: 0x7F0E01D1
			public const int address1 = 2131624401;

			// aapt resource value: 0x7F0E01D2
			public const int address2 = 2131624402;

			// aapt resource value: 0x7F0E01D3
			public const int alarm_inspection_today = 2131624403;

			// aapt resource value: 0x7F0E01D4
			public const int Alert_Content_Timeout = 2131624404;

			// aapt resource value: 0x7F0E01D5
			public const int Alert_Content_Timeout_Option = 2131624405;

			// aapt resource value: 0x7F0E01D6
			public const int alert_counter_remark = 2131624406;

			// aapt resource value: 0x7F0E01D7
			public const int Alert_Delete_VEC = 2131624407;

			// aapt resource value: 0x7F0E01D8
			public const int Alert_Message_TAndCShort = 2131624408;

			// aapt resource value: 0x7F0E01D9
			public const int alert_proceed = 2131624409;

			// aapt resource value: 0x7F0E01DA
			public const int Alert_Title_Message_Button = 2131624410;

			// aapt resource value: 0x7F0E01DB
			public const int Alert_Title_Notice = 2131624411;

			// aapt resource value: 0x7F0E01DC
			public const int Alert_Title_TAndC = 2131624412;

			// aapt resource value: 0x7F0E01DD
			public const int Alert_Title_Warning = 2131624413;

			// aapt resource value: 0x7F0E01DE
			public const int body_type = 2131624414;

			// aapt resource value: 0x7F0E01DF
			public const int Booknow_InspectionLocation = 2131624415;

			// aapt resource value: 0x7F0E01E0
			public const int branch = 2131624416;

			// aapt resource value: 0x7F0E01E1
			public const int BranchLabel = 2131624417;

			// aapt resource value: 0x7F0E01E2
			public const int btn_DownloadFaq = 2131624418;

			// aapt resource value: 0x7F0E01E3
			public const int btnAlert__close = 2131624419;

			// aapt resource value: 0x7F0E01E4
			public const int cancel = 2131624420;

			// aapt resource value: 0x7F0E01E5
			public const int CancelButton = 2131624421;

			// aapt resource value: 0x7F0E01E6
			public const int cardTypeIsNotSupported = 2131624422;

			// aapt resource value: 0x7F0E01E7
			public const int chassis_number = 2131624423;

			// aapt resource value: 0x7F0E01E8
			public const int CheckOut_GST = 2131624424;

			// aapt resource value: 0x7F0E01E9
			public const int city = 2131624425;

			// aapt resource value: 0x7F0E01EA
			public const int Common_ExpiredALL = 2131624426;

			// aapt resource value: 0x7F0E01EB
			public const int contactno = 2131624427;

			// aapt resource value: 0x7F0E01EC
			public const int date = 2131624428;

			// aapt resource value: 0x7F0E01ED
			public const int dateExpirationIsNotValid = 2131624429;

			// aapt resource value: 0x7F0E01EE
			public const int DateLabel_Date = 2131624430;

			// aapt resource value: 0x7F0E01EF
			public const int DateLabel_Time = 2131624431;

			// aapt resource value: 0x7F0E01F0
			public const int dialog_loading = 2131624432;

			// aapt resource value: 0x7F0E01F1
			public const int dialog_ok = 2131624433;

			// aapt resource value: 0x7F0E01F2
			public const int DialogInformationTitle = 2131624434;

			// aapt resource value: 0x7F0E01F3
			public const int DialogWarningTitle = 2131624435;

			// aapt resource value: 0x7F0E01F4
			public const int dob = 2131624436;

			// aapt resource value: 0x7F0E01F5
			public const int document_submissions = 2131624437;

			// aapt resource value: 0x7F0E01F6
			public const int email = 2131624438;

			// aapt resource value: 0x7F0E01F7
			public const int engine_capacity = 2131624439;

			// aapt resource value: 0x7F0E01F8
			public const int engine_number = 2131624440;

			// aapt resource value: 0x7F0E01F9
			public const int ErorrCreditcardNumberle742 = 2131624441;

			// aapt resource value: 0x7F0E01FA
			public const int ErorrCreditcardNumberle743 = 2131624442;

			// aapt resource value: 0x7F0E01FB
			public const int ErorrCreditcardNumberle744 = 2131624443;

			// aapt resource value: 0x7F0E01FC
			public const int Err_Email = 2131624444;

			// aapt resource value: 0x7F0E01FD
			public const int Err_Password_Format = 2131624445;

			// aapt resource value: 0x7F0E01FE
			public const int Err_ServerConnection = 2131624446;

			// aapt resource value: 0x7F0E01FF
			public const int Error_Insertion = 2131624447;

			// aapt resource value: 0x7F0E0200
			public const int ErrorEmailInvalid = 2131624448;

			// aapt resource value: 0x7F0E0201
			public const int ErrorEmailIvalidFormat = 2131624449;

			// aapt resource value: 0x7F0E0202
			public const int ErrorGeneral = 2131624450;

			// aapt resource value: 0x7F0E0203
			public const int ErrorPopupTitle = 2131624451;

			// aapt resource value: 0x7F0E0204
			public const int exception_when_fetch_inspection = 2131624452;

			// aapt resource value: 0x7F0E0205
			public const int exit_confirm = 2131624453;

			// aapt resource value: 0x7F0E0206
			public const int failGetDetailMsg = 2131624454;

			// aapt resource value: 0x7F0E0207
			public const int first_instruction = 2131624455;

			// aapt resource value: 0x7F0E0208
			public const int Found_Diff_Pasword = 2131624456;

			// aapt resource value: 0x7F0E0209
			public const int fuel_type = 2131624457;

			// aapt resource value: 0x7F0E020A
			public const int gender = 2131624458;

			// aapt resource value: 0x7F0E020B
			public const int General_Button_Agree = 2131624459;

			// aapt resource value: 0x7F0E020C
			public const int General_Button_Cancel = 2131624460;

			// aapt resource value: 0x7F0E020D
			public const int General_Button_Close = 2131624461;

			// aapt resource value: 0x7F0E020E
			public const int General_Button_Confirm = 2131624462;

			// aapt resource value: 0x7F0E020F
			public const int General_Button_Disagree = 2131624463;

			// aapt resource value: 0x7F0E0210
			public const int hint_DiscExpiry = 2131624464;

			// aapt resource value: 0x7F0E0211
			public const int ic = 2131624465;

			// aapt resource value: 0x7F0E0212
			public const int information_alert = 2131624466;

			// aapt resource value: 0x7F0E0213
			public const int Information_TimeOut = 2131624467;

			// aapt resource value: 0x7F0E0214
			public const int information_timeout_title = 2131624468;

			// aapt resource value: 0x7F0E0215
			public const int inspection = 2131624469;

			// aapt resource value: 0x7F0E0216
			public const int inspection_booking_timeSlot_almost_full = 2131624470;

			// aapt resource value: 0x7F0E0217
			public const int inspection_booking_timeSlot_available = 2131624471;

			// aapt resource value: 0x7F0E0218
			public const int inspection_booking_timeSlot_full = 2131624472;

			// aapt resource value: 0x7F0E0219
			public const int inspection_booking_timeSlot_na = 2131624473;

			// aapt resource value: 0x7F0E021A
			public const int inspection_service_center = 2131624474;

			// aapt resource value: 0x7F0E021B
			public const int inspection_upcoming_days = 2131624475;

			// aapt resource value: 0x7F0E021C
			public const int inspection_upcoming_days_today = 2131624476;

			// aapt resource value: 0x7F0E021D
			public const int inspection_upcoming_days_tomorrow = 2131624477;

			// aapt resource value: 0x7F0E021E
			public const int InspectionInfo_Inspection = 2131624478;

			// aapt resource value: 0x7F0E021F
			public const int InspectionInfo_SELECTED_REASON = 2131624479;

			// aapt resource value: 0x7F0E0220
			public const int inspectionSlot = 2131624480;

			// aapt resource value: 0x7F0E0221
			public const int inspectiontype = 2131624481;

			// aapt resource value: 0x7F0E0222
			public const int intro_hello = 2131624482;

			// aapt resource value: 0x7F0E0223
			public const int Label_Representation = 2131624483;

			// aapt resource value: 0x7F0E0224
			public const int Label_Title_Timeout = 2131624484;

			// aapt resource value: 0x7F0E0225
			public const int Label_UCDayLeft = 2131624485;

			// aapt resource value: 0x7F0E0226
			public const int Label_UCDayLeft0 = 2131624486;

			// aapt resource value: 0x7F0E0227
			public const int Label_UCDayLeft1 = 2131624487;

			// aapt resource value: 0x7F0E0228
			public const int lb_gst = 2131624488;

			// aapt resource value: 0x7F0E02A7
			public const int lbl_OnlineBanking = 2131624615;

			// aapt resource value: 0x7F0E0229
			public const int loading_handle = 2131624489;

			// aapt resource value: 0x7F0E022A
			public const int LoginPage_RoadTax = 2131624490;

			// aapt resource value: 0x7F0E022B
			public const int logout_notice = 2131624491;

			// aapt resource value: 0x7F0E022C
			public const int maker = 2131624492;

			// aapt resource value: 0x7F0E022D
			public const int Menu_Download = 2131624493;

			// aapt resource value: 0x7F0E022E
			public const int Menu_Refresh = 2131624494;

			// aapt resource value: 0x7F0E022F
			public const int Menu_Share = 2131624495;

			// aapt resource value: 0x7F0E0230
			public const int Message_BeforeTimeout_Alert = 2131624496;

			// aapt resource value: 0x7F0E0231
			public const int Message_Loading = 2131624497;

			// aapt resource value: 0x7F0E0232
			public const int Message_Timeout_Alert = 2131624498;

			// aapt resource value: 0x7F0E0233
			public const int Mgs_ResetPassword = 2131624499;

			// aapt resource value: 0x7F0E0234
			public const int Mgs_ResetPasswordC = 2131624500;

			// aapt resource value: 0x7F0E0235
			public const int model = 2131624501;

			// aapt resource value: 0x7F0E0236
			public const int msg = 2131624502;

			// aapt resource value: 0x7F0E0237
			public const int Msg_Cancel_Payment = 2131624503;

			// aapt resource value: 0x7F0E0238
			public const int Msg_ExitTransaction = 2131624504;

			// aapt resource value: 0x7F0E0239
			public const int msg_loading = 2131624505;

			// aapt resource value: 0x7F0E023A
			public const int msg_No = 2131624506;

			// aapt resource value: 0x7F0E023B
			public const int msg_Ok = 2131624507;

			// aapt resource value: 0x7F0E023C
			public const int Msg_Online = 2131624508;

			// aapt resource value: 0x7F0E023D
			public const int msg_Process_Ongoing = 2131624509;

			// aapt resource value: 0x7F0E023E
			public const int Msg_Retry = 2131624510;

			// aapt resource value: 0x7F0E023F
			public const int msgInputCorrectly = 2131624511;

			// aapt resource value: 0x7F0E0240
			public const int name = 2131624512;

			// aapt resource value: 0x7F0E0241
			public const int needToSelectBranch = 2131624513;

			// aapt resource value: 0x7F0E0242
			public const int no = 2131624514;

			// aapt resource value: 0x7F0E0243
			public const int noTimeslotSelected = 2131624515;

			// aapt resource value: 0x7F0E0244
			public const int noTimeslotSelectedTitle = 2131624516;

			// aapt resource value: 0x7F0E0245
			public const int Ongoing_payment = 2131624517;

			// aapt resource value: 0x7F0E0246
			public const int Ongoing_payment_noti = 2131624518;

			// aapt resource value: 0x7F0E0247
			public const int owner_address = 2131624519;

			// aapt resource value: 0x7F0E0248
			public const int owner_postcode = 2131624520;

			// aapt resource value: 0x7F0E0249
			public const int owner_profile = 2131624521;

			// aapt resource value: 0x7F0E024A
			public const int ownercontactno = 2131624522;

			// aapt resource value: 0x7F0E024B
			public const int owneric = 2131624523;

			// aapt resource value: 0x7F0E024C
			public const int ownername = 2131624524;

			// aapt resource value: 0x7F0E024D
			public const int particular = 2131624525;

			// aapt resource value: 0x7F0E024E
			public const int PaymentSuccessful = 2131624526;

			// aapt resource value: 0x7F0E024F
			public const int postcode = 2131624527;

			// aapt resource value: 0x7F0E0250
			public const int Process_ClearPayment = 2131624528;

			// aapt resource value: 0x7F0E0251
			public const int ProgressDialog_Loading = 2131624529;

			// aapt resource value: 0x7F0E0252
			public const int Register_Confirm_Message_Body = 2131624530;

			// aapt resource value: 0x7F0E0253
			public const int Register_Message_Success = 2131624531;

			// aapt resource value: 0x7F0E0254
			public const int registration_no = 2131624532;

			// aapt resource value: 0x7F0E0255
			public const int regno = 2131624533;

			// aapt resource value: 0x7F0E0256
			public const int Representation_IC = 2131624534;

			// aapt resource value: 0x7F0E0257
			public const int Representation_Name = 2131624535;

			// aapt resource value: 0x7F0E0258
			public const int Representation_PhoneNo = 2131624536;

			// aapt resource value: 0x7F0E0259
			public const int RequestInfo_Address = 2131624537;

			// aapt resource value: 0x7F0E025A
			public const int RequestInfo_Address1 = 2131624538;

			// aapt resource value: 0x7F0E025B
			public const int RequestInfo_Address2 = 2131624539;

			// aapt resource value: 0x7F0E025C
			public const int RequestInfo_BDM = 2131624540;

			// aapt resource value: 0x7F0E025D
			public const int RequestInfo_Body = 2131624541;

			// aapt resource value: 0x7F0E025E
			public const int RequestInfo_Branch = 2131624542;

			// aapt resource value: 0x7F0E025F
			public const int RequestInfo_Category = 2131624543;

			// aapt resource value: 0x7F0E0260
			public const int RequestInfo_ChassisNo = 2131624544;

			// aapt resource value: 0x7F0E0261
			public const int RequestInfo_City = 2131624545;

			// aapt resource value: 0x7F0E0262
			public const int RequestInfo_Confirmation = 2131624546;

			// aapt resource value: 0x7F0E0263
			public const int RequestInfo_ContactNo = 2131624547;

			// aapt resource value: 0x7F0E0264
			public const int RequestInfo_Date = 2131624548;

			// aapt resource value: 0x7F0E0265
			public const int RequestInfo_DiskExpiryDate = 2131624549;

			// aapt resource value: 0x7F0E0266
			public const int RequestInfo_EngineCapicity = 2131624550;

			// aapt resource value: 0x7F0E0267
			public const int RequestInfo_EngineNo = 2131624551;

			// aapt resource value: 0x7F0E0268
			public const int RequestInfo_Error_GetBranch = 2131624552;

			// aapt resource value: 0x7F0E0269
			public const int RequestInfo_FuelType = 2131624553;

			// aapt resource value: 0x7F0E026A
			public const int RequestInfo_Inspection = 2131624554;

			// aapt resource value: 0x7F0E026B
			public const int RequestInfo_InspectionError = 2131624555;

			// aapt resource value: 0x7F0E026C
			public const int RequestInfo_Maker = 2131624556;

			// aapt resource value: 0x7F0E026D
			public const int RequestInfo_ModelNama = 2131624557;

			// aapt resource value: 0x7F0E026E
			public const int RequestInfo_NoActiveInspection = 2131624558;

			// aapt resource value: 0x7F0E026F
			public const int RequestInfo_Owner_IC = 2131624559;

			// aapt resource value: 0x7F0E0270
			public const int RequestInfo_OwnerName = 2131624560;

			// aapt resource value: 0x7F0E0271
			public const int RequestInfo_PhoneCarelineDisk = 2131624561;

			// aapt resource value: 0x7F0E0272
			public const int RequestInfo_PostCode = 2131624562;

			// aapt resource value: 0x7F0E0273
			public const int RequestInfo_RegistrationNo = 2131624563;

			// aapt resource value: 0x7F0E0274
			public const int RequestInfo_Representation = 2131624564;

			// aapt resource value: 0x7F0E0275
			public const int RequestInfo_State = 2131624565;

			// aapt resource value: 0x7F0E0276
			public const int RequestInfo_Time = 2131624566;

			// aapt resource value: 0x7F0E0277
			public const int RequestInfo_Usage = 2131624567;

			// aapt resource value: 0x7F0E0278
			public const int RequestInfo_Vehicle = 2131624568;

			// aapt resource value: 0x7F0E0279
			public const int RequestInfo_YearMade = 2131624569;

			// aapt resource value: 0x7F0E027A
			public const int RequestVecInfo_ResrvationError = 2131624570;

			// aapt resource value: 0x7F0E027B
			public const int reservation_time = 2131624571;

			// aapt resource value: 0x7F0E027C
			public const int RoadtaxExpiry = 2131624572;

			// aapt resource value: 0x7F0E027D
			public const int seatno = 2131624573;

			// aapt resource value: 0x7F0E027E
			public const int share_using = 2131624574;

			// aapt resource value: 0x7F0E027F
			public const int Showcase_Content_Add_VEC = 2131624575;

			// aapt resource value: 0x7F0E0280
			public const int Showcase_Content_Payment = 2131624576;

			// aapt resource value: 0x7F0E0281
			public const int Showcase_Title_Add_VEC = 2131624577;

			// aapt resource value: 0x7F0E0282
			public const int Showcase_Title_Payment = 2131624578;

			// aapt resource value: 0x7F0E0283
			public const int spBranch = 2131624579;

			// aapt resource value: 0x7F0E0284
			public const int spRegion = 2131624580;

			// aapt resource value: 0x7F0E0285
			public const int state = 2131624581;

			// aapt resource value: 0x7F0E0286
			public const int stepviewFormat = 2131624582;

			// aapt resource value: 0x7F0E0287
			public const int sub__msg_Error = 2131624583;

			// aapt resource value: 0x7F0E0288
			public const int sub_msg_btnOK = 2131624584;

			// aapt resource value: 0x7F0E0289
			public const int sub_RedicFault = 2131624585;

			// aapt resource value: 0x7F0E028A
			public const int sub_RedicFaultMessage = 2131624586;

			// aapt resource value: 0x7F0E028B
			public const int time = 2131624587;

			// aapt resource value: 0x7F0E028C
			public const int title_warning = 2131624588;

			// aapt resource value: 0x7F0E028D
			public const int Transaction_TransactionID = 2131624589;

			// aapt resource value: 0x7F0E028E
			public const int TransactionList_TransactionCancel = 2131624590;

			// aapt resource value: 0x7F0E028F
			public const int UI_GST = 2131624591;

			// aapt resource value: 0x7F0E0290
			public const int UI_Loading_Login = 2131624592;

			// aapt resource value: 0x7F0E0291
			public const int UI_Loading_Login_sub = 2131624593;

			// aapt resource value: 0x7F0E0292
			public const int UI_Loading_Sub = 2131624594;

			// aapt resource value: 0x7F0E0293
			public const int UI_No = 2131624595;

			// aapt resource value: 0x7F0E0294
			public const int UI_OK = 2131624596;

			// aapt resource value: 0x7F0E0295
			public const int UI_Special_Declaration = 2131624597;

			// aapt resource value: 0x7F0E0296
			public const int UI_Special_Instruction_Company = 2131624598;

			// aapt resource value: 0x7F0E0297
			public const int UI_Yes = 2131624599;

			// aapt resource value: 0x7F0E0298
			public const int unrealease_notice = 2131624600;

			// aapt resource value: 0x7F0E0299
			public const int unrealease_notice_title = 2131624601;

			// aapt resource value: 0x7F0E029A
			public const int URLNOACCESS = 2131624602;

			// aapt resource value: 0x7F0E029B
			public const int usage_class = 2131624603;

			// aapt resource value: 0x7F0E029C
			public const int vehicle_category = 2131624604;

			// aapt resource value: 0x7F0E029D
			public const int vehicle_details = 2131624605;

			// aapt resource value: 0x7F0E029E
			public const int vehicle_type = 2131624606;

			// aapt resource value: 0x7F0E029F
			public const int WarningNullValueError = 2131624607;

			// aapt resource value: 0x7F0E02A0
			public const int Word_Cancel = 2131624608;

			// aapt resource value: 0x7F0E02A1
			public const int Word_No = 2131624609;

			// aapt resource value: 0x7F0E02A2
			public const int Word_Pleasewait = 2131624610;

			// aapt resource value: 0x7F0E02A3
			public const int Word_Yes = 2131624611;

			// aapt resource value: 0x7F0E02A4
			public const int ws_error = 2131624612;

			// aapt resource value: 0x7F0E02A5
			public const int year_made = 2131624613;

			// aapt resource value: 0x7F0E02A6
			public const int yes = 2131624614;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}

		public class Style
		{

			// aapt resource value: 0x7F0F0000
			public const int CustomShowcaseTheme = 2131689472;

			// aapt resource value: 0x7F0F0001
			public const int CustomShowcaseTheme2 = 2131689473;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}

#pragma warning restore 1591
