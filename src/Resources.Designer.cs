#pragma warning disable 1591

namespace Activities {
	
	
	public class Resource {
		public class Reserved {
			
			private Reserved() {
			}
		}
		
		public class Colors {
			
			// aapt resource value: 0x7f04000c
			public const int ColorId01 = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int ColorId02 = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int ColorId03 = 2130968590;
			
			// aapt resource value: 0x7f040001
			public const int ColorId04 = 2130968577;
			
			// aapt resource value: 0x7f040007
			public const int ColorId05 = 2130968583;
			
			// aapt resource value: 0x7f040016
			public const int ColorId06 = 2130968598;
			
			// aapt resource value: 0x7f04000a
			public const int ColorId07 = 2130968586;
			
			// aapt resource value: 0x7f040000
			public const int ColorId08 = 2130968576;
			
			// aapt resource value: 0x7f04000b
			public const int ColorId09 = 2130968587;
			
			// aapt resource value: 0x7f040003
			public const int ColorId10 = 2130968579;
			
			// aapt resource value: 0x7f040008
			public const int ColorId11 = 2130968584;
			
			// aapt resource value: 0x7f040004
			public const int ColorId12 = 2130968580;
			
			// aapt resource value: 0x7f040009
			public const int ColorId13 = 2130968585;
			
			// aapt resource value: 0x7f04000f
			public const int ColorId14 = 2130968591;
			
			// aapt resource value: 0x7f040018
			public const int ColorId15 = 2130968600;
			
			// aapt resource value: 0x7f040011
			public const int ColorId16 = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int ColorId17 = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int ColorId18 = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int ColorId19 = 2130968596;
			
			// aapt resource value: 0x7f040002
			public const int ColorId20 = 2130968578;
			
			// aapt resource value: 0x7f040015
			public const int ColorId21 = 2130968597;
			
			// aapt resource value: 0x7f040017
			public const int ColorId22 = 2130968599;
			
			// aapt resource value: 0x7f040010
			public const int ColorId23 = 2130968592;
			
			// aapt resource value: 0x7f040005
			public const int ColorId24 = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int ColorId25 = 2130968582;
			
			private Colors() {
			}
		}
		
		public class Drawables {
			
			// aapt resource value: 0x7f020000
			public const int DrawableId01 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int DrawableId02 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int DrawableId03 = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int DrawableId04 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int DrawableId05 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int DrawableId06 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int DrawableId07 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int DrawableId08 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int DrawableId09 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int DrawableId10 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int DrawableId11 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int DrawableId12 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int DrawableId13 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int DrawableId14 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int DrawableId15 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int DrawableId16 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int DrawableId17 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int DrawableId18 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int DrawableId19 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int DrawableId20 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int DrawableId21 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int DrawableId22 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int DrawableId23 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int DrawableId24 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int DrawableId25 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int DrawableId26 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int DrawableId27 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int DrawableId28 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int DrawableId29 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int DrawableId30 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int DrawableId31 = 2130837534;
			
			private Drawables() {
			}
		}
		
		public class Strings {
			
			// aapt resource value: 0x7f070001
			public const int StringId01 = 2131165185;
			
			// aapt resource value: 0x7f070032
			public const int StringId02 = 2131165234;
			
			// aapt resource value: 0x7f07001f
			public const int StringId03 = 2131165215;
			
			// aapt resource value: 0x7f07002f
			public const int StringId04 = 2131165231;
			
			// aapt resource value: 0x7f07002c
			public const int StringId05 = 2131165228;
			
			// aapt resource value: 0x7f07001e
			public const int StringId06 = 2131165214;
			
			// aapt resource value: 0x7f07001b
			public const int StringId07 = 2131165211;
			
			// aapt resource value: 0x7f07002b
			public const int StringId08 = 2131165227;
			
			// aapt resource value: 0x7f070003
			public const int StringId09 = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int StringId10 = 2131165189;
			
			// aapt resource value: 0x7f070007
			public const int StringId11 = 2131165191;
			
			// aapt resource value: 0x7f070009
			public const int StringId12 = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int StringId13 = 2131165195;
			
			// aapt resource value: 0x7f07000d
			public const int StringId14 = 2131165197;
			
			// aapt resource value: 0x7f07000f
			public const int StringId15 = 2131165199;
			
			// aapt resource value: 0x7f070011
			public const int StringId16 = 2131165201;
			
			// aapt resource value: 0x7f070013
			public const int StringId17 = 2131165203;
			
			// aapt resource value: 0x7f070033
			public const int StringId18 = 2131165235;
			
			// aapt resource value: 0x7f070028
			public const int StringId19 = 2131165224;
			
			// aapt resource value: 0x7f070018
			public const int StringId20 = 2131165208;
			
			// aapt resource value: 0x7f070023
			public const int StringId21 = 2131165219;
			
			// aapt resource value: 0x7f07001c
			public const int StringId22 = 2131165212;
			
			// aapt resource value: 0x7f070002
			public const int StringId23 = 2131165186;
			
			// aapt resource value: 0x7f070017
			public const int StringId24 = 2131165207;
			
			// aapt resource value: 0x7f070000
			public const int StringId25 = 2131165184;
			
			// aapt resource value: 0x7f070015
			public const int StringId26 = 2131165205;
			
			// aapt resource value: 0x7f07002a
			public const int StringId27 = 2131165226;
			
			// aapt resource value: 0x7f07001d
			public const int StringId28 = 2131165213;
			
			// aapt resource value: 0x7f070016
			public const int StringId29 = 2131165206;
			
			// aapt resource value: 0x7f07001a
			public const int StringId30 = 2131165210;
			
			// aapt resource value: 0x7f070006
			public const int StringId31 = 2131165190;
			
			// aapt resource value: 0x7f070010
			public const int StringId32 = 2131165200;
			
			// aapt resource value: 0x7f070031
			public const int StringId33 = 2131165233;
			
			// aapt resource value: 0x7f070030
			public const int StringId34 = 2131165232;
			
			// aapt resource value: 0x7f070021
			public const int StringId35 = 2131165217;
			
			// aapt resource value: 0x7f070020
			public const int StringId36 = 2131165216;
			
			// aapt resource value: 0x7f07002e
			public const int StringId37 = 2131165230;
			
			// aapt resource value: 0x7f070012
			public const int StringId38 = 2131165202;
			
			// aapt resource value: 0x7f070022
			public const int StringId39 = 2131165218;
			
			// aapt resource value: 0x7f070004
			public const int StringId40 = 2131165188;
			
			// aapt resource value: 0x7f07002d
			public const int StringId41 = 2131165229;
			
			// aapt resource value: 0x7f07000c
			public const int StringId42 = 2131165196;
			
			// aapt resource value: 0x7f07000e
			public const int StringId43 = 2131165198;
			
			// aapt resource value: 0x7f070008
			public const int StringId44 = 2131165192;
			
			// aapt resource value: 0x7f07000a
			public const int StringId45 = 2131165194;
			
			// aapt resource value: 0x7f070014
			public const int StringId46 = 2131165204;
			
			// aapt resource value: 0x7f070034
			public const int StringId47 = 2131165236;
			
			// aapt resource value: 0x7f070036
			public const int StringId48 = 2131165238;
			
			// aapt resource value: 0x7f070035
			public const int StringId49 = 2131165237;
			
			// aapt resource value: 0x7f070024
			public const int StringId50 = 2131165220;
			
			// aapt resource value: 0x7f070027
			public const int StringId51 = 2131165223;
			
			// aapt resource value: 0x7f070029
			public const int StringId52 = 2131165225;
			
			// aapt resource value: 0x7f070019
			public const int StringId53 = 2131165209;
			
			// aapt resource value: 0x7f070026
			public const int StringId54 = 2131165222;
			
			// aapt resource value: 0x7f070025
			public const int StringId55 = 2131165221;
			
			private Strings() {
			}
		}
		
		public class Layouts {
			
			// aapt resource value: 0x7f030000
			public const int LayoutId01 = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int LayoutId02 = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int LayoutId03 = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int LayoutId04 = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int LayoutId05 = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int LayoutId06 = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int LayoutId07 = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int LayoutId08 = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int LayoutId09 = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int LayoutId10 = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int LayoutId11 = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int LayoutId12 = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int LayoutId13 = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int LayoutId14 = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int LayoutId15 = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int LayoutId16 = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int LayoutId17 = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int LayoutId18 = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int LayoutId19 = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int LayoutId20 = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int LayoutId21 = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int LayoutId22 = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int LayoutId23 = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int LayoutId24 = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int LayoutId25 = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int LayoutId26 = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int LayoutId27 = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int LayoutId28 = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int LayoutId29 = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int LayoutId30 = 2130903069;
			
			private Layouts() {
			}
		}
		
		public class Dimens {
			
			// aapt resource value: 0x7f05000a
			public const int DimenId01 = 2131034122;
			
			// aapt resource value: 0x7f050000
			public const int DimenId02 = 2131034112;
			
			// aapt resource value: 0x7f050003
			public const int DimenId03 = 2131034115;
			
			// aapt resource value: 0x7f050008
			public const int DimenId04 = 2131034120;
			
			// aapt resource value: 0x7f050013
			public const int DimenId05 = 2131034131;
			
			// aapt resource value: 0x7f050002
			public const int DimenId06 = 2131034114;
			
			// aapt resource value: 0x7f05000d
			public const int DimenId07 = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int DimenId08 = 2131034126;
			
			// aapt resource value: 0x7f050016
			public const int DimenId09 = 2131034134;
			
			// aapt resource value: 0x7f050015
			public const int DimenId10 = 2131034133;
			
			// aapt resource value: 0x7f05000b
			public const int DimenId11 = 2131034123;
			
			// aapt resource value: 0x7f050010
			public const int DimenId12 = 2131034128;
			
			// aapt resource value: 0x7f050009
			public const int DimenId13 = 2131034121;
			
			// aapt resource value: 0x7f050001
			public const int DimenId14 = 2131034113;
			
			// aapt resource value: 0x7f050011
			public const int DimenId15 = 2131034129;
			
			// aapt resource value: 0x7f050017
			public const int DimenId16 = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int DimenId17 = 2131034136;
			
			// aapt resource value: 0x7f050014
			public const int DimenId18 = 2131034132;
			
			// aapt resource value: 0x7f050004
			public const int DimenId19 = 2131034116;
			
			// aapt resource value: 0x7f050007
			public const int DimenId20 = 2131034119;
			
			// aapt resource value: 0x7f050012
			public const int DimenId21 = 2131034130;
			
			// aapt resource value: 0x7f050006
			public const int DimenId22 = 2131034118;
			
			// aapt resource value: 0x7f050005
			public const int DimenId23 = 2131034117;
			
			// aapt resource value: 0x7f05000f
			public const int DimenId24 = 2131034127;
			
			// aapt resource value: 0x7f050019
			public const int DimenId25 = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int DimenId26 = 2131034138;
			
			// aapt resource value: 0x7f05000c
			public const int DimenId27 = 2131034124;
			
			private Dimens() {
			}
		}
		
		public class Menus {
			
			// aapt resource value: 0x7f060001
			public const int MenuId01 = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int MenuId02 = 2131099650;
			
			// aapt resource value: 0x7f060000
			public const int MenuId03 = 2131099648;
			
			private Menus() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int a0 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int a1 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int a2 = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int a3 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int alert = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int fons_even = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int fons_odd = 2130837510;
			
			// aapt resource value: 0x7f02000e
			public const int ic_dialog_alert = 2130837518;
			
			// aapt resource value: 0x7f020007
			public const int ic_launcher = 2130837511;
			
			// aapt resource value: 0x7f020009
			public const int ic_menu_delete = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_menu_florpassword32 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int Icon = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int icon = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int key2 = 2130837517;
			
			// aapt resource value: 0x7f020008
			public const int list_icon_card = 2130837512;
			
			// aapt resource value: 0x7f02000f
			public const int listview_icon_login_bak = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int listview_icon_login_chg = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int listview_icon_login_exp = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int listview_icon_login_inp = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int listview_icon_login_reg = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int listview_icon_login_set = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int login_icon = 2130837525;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f070000
			public const int btnAdd = 2131165184;
			
			// aapt resource value: 0x7f07001f
			public const int btnBack = 2131165215;
			
			// aapt resource value: 0x7f070001
			public const int btnCancel = 2131165185;
			
			// aapt resource value: 0x7f07002f
			public const int btnLogin = 2131165231;
			
			// aapt resource value: 0x7f07002c
			public const int btnLogin2 = 2131165228;
			
			// aapt resource value: 0x7f070002
			public const int btnNew = 2131165186;
			
			// aapt resource value: 0x7f070006
			public const int btnSave = 2131165190;
			
			// aapt resource value: 0x7f070008
			public const int BtnSaveGroupName = 2131165192;
			
			// aapt resource value: 0x7f07001e
			public const int btnSaveRecord = 2131165214;
			
			// aapt resource value: 0x7f07000a
			public const int buttonNewSite = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int comments = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int DetailPasswordDatabase = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int DetailUsernameDatabase = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int Email = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int file_iconLbl = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int gridview_item_image = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int gridview_item_text = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int Label1 = 2131165202;
			
			// aapt resource value: 0x7f070015
			public const int Label2 = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int Label3 = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int Label4 = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int Label5 = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int Label6 = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int Label7 = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int Label8 = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int Label9 = 2131165212;
			
			// aapt resource value: 0x7f070013
			public const int labelUid = 2131165203;
			
			// aapt resource value: 0x7f07002e
			public const int lblError = 2131165230;
			
			// aapt resource value: 0x7f07001d
			public const int list_title = 2131165213;
			
			// aapt resource value: 0x7f070023
			public const int listcontent = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int listView1 = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int lv = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int MaindatabaseText0 = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int MaindatabaseText2 = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int MaindatabaseText3 = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int MaindatabaseText4 = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int MainListView = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int MainListViewAddAccount = 2131165227;
			
			// aapt resource value: 0x7f070030
			public const int retButton = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int SecurityAnswers = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int SecurityQuestins = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int seg_pin = 2131165235;
			
			// aapt resource value: 0x7f070037
			public const int spFonts = 2131165239;
			
			// aapt resource value: 0x7f070003
			public const int textLabel1 = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int textLabel2 = 2131165189;
			
			// aapt resource value: 0x7f070007
			public const int textLabel3 = 2131165191;
			
			// aapt resource value: 0x7f070009
			public const int textLabel4 = 2131165193;
			
			// aapt resource value: 0x7f070038
			public const int textView1 = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int textView10 = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int textView11 = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int textView12 = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int textView13 = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int textView2 = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int textView22 = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int textView23 = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int textView24 = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int textView25 = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int textView3 = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int textView4 = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int textView5 = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int textView6 = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int textView9 = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int TitleText = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int txt_comment = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int txt_comments = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int txt_email = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int txt_ids = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int txt_link = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int txt_password = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int txt_password_text = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int txt_securityAnswers = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int txt_securityQuestions = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int txt_segPin = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int txt_service = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int txt_service_text = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int txt_username = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int txtExpiryDate = 2131165269;
			
			// aapt resource value: 0x7f070034
			public const int txtFieldEdit1 = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int txtFieldEdit2 = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int txtFieldEdit3 = 2131165238;
			
			// aapt resource value: 0x7f070056
			public const int txtGroupName = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int txtGrp = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int txtGrpName = 2131165272;
			
			// aapt resource value: 0x7f070022
			public const int txtHeader = 2131165218;
			
			// aapt resource value: 0x7f070020
			public const int txtLoginEdit = 2131165216;
			
			// aapt resource value: 0x7f07002d
			public const int txtLoginPassword = 2131165229;
			
			// aapt resource value: 0x7f070059
			public const int txtMemo = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int txtMessage1 = 2131165274;
			
			// aapt resource value: 0x7f070014
			public const int txtOtherEdit = 2131165204;
			
			// aapt resource value: 0x7f07005b
			public const int txtPassword = 2131165275;
			
			// aapt resource value: 0x7f070021
			public const int txtPasswordEdit = 2131165217;
			
			// aapt resource value: 0x7f07005c
			public const int txtSecurity = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int txtStarred = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int txtTitle = 2131165278;
			
			// aapt resource value: 0x7f070004
			public const int txtTitleEdit = 2131165188;
			
			// aapt resource value: 0x7f07005f
			public const int txtURL = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int txtUserName = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int username = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int ViewCardTitle = 2131165282;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int DetailViewLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Dialog1 = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Dialog2 = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Form = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Form2 = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int gridview_item = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int list_layout = 2130903046;
			
			// aapt resource value: 0x7f030008
			public const int Liste1_WebSite = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int listview_item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ListviewLayout = 2130903050;
			
			// aapt resource value: 0x7f03000e
			public const int Login = 2130903054;
			
			// aapt resource value: 0x7f03000b
			public const int Main1 = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Main20 = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Main22 = 2130903053;
			
			// aapt resource value: 0x7f03000f
			public const int main_list_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int MainLayout = 2130903056;
			
			// aapt resource value: 0x7f030007
			public const int RecordEdit = 2130903047;
			
			// aapt resource value: 0x7f030011
			public const int Splash = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int WebsiteAnzeigenAlert = 2130903058;
			
			// aapt resource value: 0x7f03001a
			public const int WebsiteEdit = 2130903066;
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f080000
			public const int button_cancel = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int button_ok = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int edit_cpy = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int edit_del = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int edit_del_note = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int edit_mod = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int edit_title = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int login_bak_data = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int login_chg_acc = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int login_exp_acc = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int login_inp_acc = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int login_mgr_acc = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int login_plus_info = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int main_account_title = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int toast2 = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int toast3 = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int top_data_rst = 2131230736;
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
