#pragma warning disable 1591


namespace Matrimonial {
	
	
	/// <summary>
	/// Aapt generated file
	/// </summary>
	public partial class Resource {
		public class Id {
			
			// aapt resource value: 0x7f10009c
			public const int ALT = 2131755164;
			
			// aapt resource value: 0x7f10005a
			public const int BOTTOM_END = 2131755098;
			
			// aapt resource value: 0x7f10005b
			public const int BOTTOM_START = 2131755099;
			
			// aapt resource value: 0x7f10009d
			public const int CTRL = 2131755165;
			
			// aapt resource value: 0x7f10009e
			public const int FUNCTION = 2131755166;
			
			// aapt resource value: 0x7f10009f
			public const int META = 2131755167;
			
			// aapt resource value: 0x7f1000a0
			public const int SHIFT = 2131755168;
			
			// aapt resource value: 0x7f1000a1
			public const int SYM = 2131755169;
			
			// aapt resource value: 0x7f10005c
			public const int TOP_END = 2131755100;
			
			// aapt resource value: 0x7f10005d
			public const int TOP_START = 2131755101;
			
			// aapt resource value: 0x7f100025
			public const int accessibility_action_clickable_span = 2131755045;
			
			// aapt resource value: 0x7f100026
			public const int accessibility_custom_action_0 = 2131755046;
			
			// aapt resource value: 0x7f100027
			public const int accessibility_custom_action_1 = 2131755047;
			
			// aapt resource value: 0x7f100028
			public const int accessibility_custom_action_10 = 2131755048;
			
			// aapt resource value: 0x7f100029
			public const int accessibility_custom_action_11 = 2131755049;
			
			// aapt resource value: 0x7f10002a
			public const int accessibility_custom_action_12 = 2131755050;
			
			// aapt resource value: 0x7f10002b
			public const int accessibility_custom_action_13 = 2131755051;
			
			// aapt resource value: 0x7f10002c
			public const int accessibility_custom_action_14 = 2131755052;
			
			// aapt resource value: 0x7f10002d
			public const int accessibility_custom_action_15 = 2131755053;
			
			// aapt resource value: 0x7f10002e
			public const int accessibility_custom_action_16 = 2131755054;
			
			// aapt resource value: 0x7f10002f
			public const int accessibility_custom_action_17 = 2131755055;
			
			// aapt resource value: 0x7f100030
			public const int accessibility_custom_action_18 = 2131755056;
			
			// aapt resource value: 0x7f100031
			public const int accessibility_custom_action_19 = 2131755057;
			
			// aapt resource value: 0x7f100032
			public const int accessibility_custom_action_2 = 2131755058;
			
			// aapt resource value: 0x7f100033
			public const int accessibility_custom_action_20 = 2131755059;
			
			// aapt resource value: 0x7f100034
			public const int accessibility_custom_action_21 = 2131755060;
			
			// aapt resource value: 0x7f100035
			public const int accessibility_custom_action_22 = 2131755061;
			
			// aapt resource value: 0x7f100036
			public const int accessibility_custom_action_23 = 2131755062;
			
			// aapt resource value: 0x7f100037
			public const int accessibility_custom_action_24 = 2131755063;
			
			// aapt resource value: 0x7f100038
			public const int accessibility_custom_action_25 = 2131755064;
			
			// aapt resource value: 0x7f100039
			public const int accessibility_custom_action_26 = 2131755065;
			
			// aapt resource value: 0x7f10003a
			public const int accessibility_custom_action_27 = 2131755066;
			
			// aapt resource value: 0x7f10003b
			public const int accessibility_custom_action_28 = 2131755067;
			
			// aapt resource value: 0x7f10003c
			public const int accessibility_custom_action_29 = 2131755068;
			
			// aapt resource value: 0x7f10003d
			public const int accessibility_custom_action_3 = 2131755069;
			
			// aapt resource value: 0x7f10003e
			public const int accessibility_custom_action_30 = 2131755070;
			
			// aapt resource value: 0x7f10003f
			public const int accessibility_custom_action_31 = 2131755071;
			
			// aapt resource value: 0x7f100040
			public const int accessibility_custom_action_4 = 2131755072;
			
			// aapt resource value: 0x7f100041
			public const int accessibility_custom_action_5 = 2131755073;
			
			// aapt resource value: 0x7f100042
			public const int accessibility_custom_action_6 = 2131755074;
			
			// aapt resource value: 0x7f100043
			public const int accessibility_custom_action_7 = 2131755075;
			
			// aapt resource value: 0x7f100044
			public const int accessibility_custom_action_8 = 2131755076;
			
			// aapt resource value: 0x7f100045
			public const int accessibility_custom_action_9 = 2131755077;
			
			// aapt resource value: 0x7f100151
			public const int action0 = 2131755345;
			
			// aapt resource value: 0x7f1000d8
			public const int action_bar = 2131755224;
			
			// aapt resource value: 0x7f10000f
			public const int action_bar_activity_content = 2131755023;
			
			// aapt resource value: 0x7f1000d7
			public const int action_bar_container = 2131755223;
			
			// aapt resource value: 0x7f1000d3
			public const int action_bar_root = 2131755219;
			
			// aapt resource value: 0x7f100010
			public const int action_bar_spinner = 2131755024;
			
			// aapt resource value: 0x7f1000b6
			public const int action_bar_subtitle = 2131755190;
			
			// aapt resource value: 0x7f1000b5
			public const int action_bar_title = 2131755189;
			
			// aapt resource value: 0x7f10014e
			public const int action_container = 2131755342;
			
			// aapt resource value: 0x7f1000d9
			public const int action_context_bar = 2131755225;
			
			// aapt resource value: 0x7f100155
			public const int action_divider = 2131755349;
			
			// aapt resource value: 0x7f10014f
			public const int action_image = 2131755343;
			
			// aapt resource value: 0x7f100011
			public const int action_menu_divider = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int action_menu_presenter = 2131755026;
			
			// aapt resource value: 0x7f1000d5
			public const int action_mode_bar = 2131755221;
			
			// aapt resource value: 0x7f1000d4
			public const int action_mode_bar_stub = 2131755220;
			
			// aapt resource value: 0x7f1000b7
			public const int action_mode_close_button = 2131755191;
			
			// aapt resource value: 0x7f100150
			public const int action_text = 2131755344;
			
			// aapt resource value: 0x7f10015e
			public const int actions = 2131755358;
			
			// aapt resource value: 0x7f1000b8
			public const int activity_chooser_view_content = 2131755192;
			
			// aapt resource value: 0x7f100084
			public const int @add = 2131755140;
			
			// aapt resource value: 0x7f1000ae
			public const int adjust_height = 2131755182;
			
			// aapt resource value: 0x7f1000af
			public const int adjust_width = 2131755183;
			
			// aapt resource value: 0x7f1000ca
			public const int alertTitle = 2131755210;
			
			// aapt resource value: 0x7f100066
			public const int all = 2131755110;
			
			// aapt resource value: 0x7f1000a2
			public const int always = 2131755170;
			
			// aapt resource value: 0x7f1000aa
			public const int @async = 2131755178;
			
			// aapt resource value: 0x7f100062
			public const int auto = 2131755106;
			
			// aapt resource value: 0x7f10009a
			public const int beginning = 2131755162;
			
			// aapt resource value: 0x7f1000ab
			public const int blocking = 2131755179;
			
			// aapt resource value: 0x7f10006c
			public const int bottom = 2131755116;
			
			// aapt resource value: 0x7f1000e8
			public const int bottomtab_navarea = 2131755240;
			
			// aapt resource value: 0x7f1000e9
			public const int bottomtab_tabbar = 2131755241;
			
			// aapt resource value: 0x7f1000eb
			public const int browser_actions_header_text = 2131755243;
			
			// aapt resource value: 0x7f1000ee
			public const int browser_actions_menu_item_icon = 2131755246;
			
			// aapt resource value: 0x7f1000ed
			public const int browser_actions_menu_item_text = 2131755245;
			
			// aapt resource value: 0x7f1000ec
			public const int browser_actions_menu_items = 2131755244;
			
			// aapt resource value: 0x7f1000ea
			public const int browser_actions_menu_view = 2131755242;
			
			// aapt resource value: 0x7f1000be
			public const int buttonPanel = 2131755198;
			
			// aapt resource value: 0x7f100152
			public const int cancel_action = 2131755346;
			
			// aapt resource value: 0x7f100140
			public const int cancel_button = 2131755328;
			
			// aapt resource value: 0x7f10005e
			public const int center = 2131755102;
			
			// aapt resource value: 0x7f10006d
			public const int center_horizontal = 2131755117;
			
			// aapt resource value: 0x7f10006e
			public const int center_vertical = 2131755118;
			
			// aapt resource value: 0x7f1000d1
			public const int checkbox = 2131755217;
			
			// aapt resource value: 0x7f100179
			public const int @checked = 2131755385;
			
			// aapt resource value: 0x7f10016e
			public const int chip = 2131755374;
			
			// aapt resource value: 0x7f100175
			public const int chip1 = 2131755381;
			
			// aapt resource value: 0x7f100176
			public const int chip2 = 2131755382;
			
			// aapt resource value: 0x7f100177
			public const int chip3 = 2131755383;
			
			// aapt resource value: 0x7f100174
			public const int chip_group = 2131755380;
			
			// aapt resource value: 0x7f10015a
			public const int chronometer = 2131755354;
			
			// aapt resource value: 0x7f10008a
			public const int clear_text = 2131755146;
			
			// aapt resource value: 0x7f1000a7
			public const int clip_horizontal = 2131755175;
			
			// aapt resource value: 0x7f1000a8
			public const int clip_vertical = 2131755176;
			
			// aapt resource value: 0x7f1000a3
			public const int collapseActionView = 2131755171;
			
			// aapt resource value: 0x7f100141
			public const int confirm_button = 2131755329;
			
			// aapt resource value: 0x7f1000f2
			public const int container = 2131755250;
			
			// aapt resource value: 0x7f1000cd
			public const int content = 2131755213;
			
			// aapt resource value: 0x7f1000c1
			public const int contentPanel = 2131755201;
			
			// aapt resource value: 0x7f1000f3
			public const int coordinator = 2131755251;
			
			// aapt resource value: 0x7f10008b
			public const int custom = 2131755147;
			
			// aapt resource value: 0x7f1000c7
			public const int customPanel = 2131755207;
			
			// aapt resource value: 0x7f10007a
			public const int cut = 2131755130;
			
			// aapt resource value: 0x7f1000b3
			public const int dark = 2131755187;
			
			// aapt resource value: 0x7f10013f
			public const int date_picker_actions = 2131755327;
			
			// aapt resource value: 0x7f1000d6
			public const int decor_content_parent = 2131755222;
			
			// aapt resource value: 0x7f1000bb
			public const int default_activity_button = 2131755195;
			
			// aapt resource value: 0x7f1000f5
			public const int design_bottom_sheet = 2131755253;
			
			// aapt resource value: 0x7f1000fa
			public const int design_menu_item_action_area = 2131755258;
			
			// aapt resource value: 0x7f1000f9
			public const int design_menu_item_action_area_stub = 2131755257;
			
			// aapt resource value: 0x7f1000f8
			public const int design_menu_item_text = 2131755256;
			
			// aapt resource value: 0x7f1000f7
			public const int design_navigation_view = 2131755255;
			
			// aapt resource value: 0x7f1000ef
			public const int dialog_button = 2131755247;
			
			// aapt resource value: 0x7f100092
			public const int disableHome = 2131755154;
			
			// aapt resource value: 0x7f10008c
			public const int dropdown_menu = 2131755148;
			
			// aapt resource value: 0x7f1000da
			public const int edit_query = 2131755226;
			
			// aapt resource value: 0x7f10005f
			public const int end = 2131755103;
			
			// aapt resource value: 0x7f100160
			public const int end_padder = 2131755360;
			
			// aapt resource value: 0x7f100053
			public const int enterAlways = 2131755091;
			
			// aapt resource value: 0x7f100054
			public const int enterAlwaysCollapsed = 2131755092;
			
			// aapt resource value: 0x7f100055
			public const int exitUntilCollapsed = 2131755093;
			
			// aapt resource value: 0x7f1000b9
			public const int expand_activities_button = 2131755193;
			
			// aapt resource value: 0x7f1000d0
			public const int expanded_menu = 2131755216;
			
			// aapt resource value: 0x7f10007f
			public const int fade = 2131755135;
			
			// aapt resource value: 0x7f100083
			public const int fill = 2131755139;
			
			// aapt resource value: 0x7f1000a9
			public const int fill_horizontal = 2131755177;
			
			// aapt resource value: 0x7f10006f
			public const int fill_vertical = 2131755119;
			
			// aapt resource value: 0x7f10008e
			public const int filled = 2131755150;
			
			// aapt resource value: 0x7f100067
			public const int fitToContents = 2131755111;
			
			// aapt resource value: 0x7f100081
			public const int @fixed = 2131755137;
			
			// aapt resource value: 0x7f10007c
			public const int floating = 2131755132;
			
			// aapt resource value: 0x7f1000fd
			public const int flyoutcontent_appbar = 2131755261;
			
			// aapt resource value: 0x7f1000fe
			public const int flyoutcontent_recycler = 2131755262;
			
			// aapt resource value: 0x7f1000ac
			public const int forever = 2131755180;
			
			// aapt resource value: 0x7f100023
			public const int fragment_container_view_tag = 2131755043;
			
			// aapt resource value: 0x7f100018
			public const int ghost_view = 2131755032;
			
			// aapt resource value: 0x7f100019
			public const int ghost_view_holder = 2131755033;
			
			// aapt resource value: 0x7f10007d
			public const int gone = 2131755133;
			
			// aapt resource value: 0x7f1000cc
			public const int group_divider = 2131755212;
			
			// aapt resource value: 0x7f100068
			public const int hideable = 2131755112;
			
			// aapt resource value: 0x7f100013
			public const int home = 2131755027;
			
			// aapt resource value: 0x7f100093
			public const int homeAsUp = 2131755155;
			
			// aapt resource value: 0x7f1000bd
			public const int icon = 2131755197;
			
			// aapt resource value: 0x7f10015f
			public const int icon_group = 2131755359;
			
			// aapt resource value: 0x7f1000b0
			public const int icon_only = 2131755184;
			
			// aapt resource value: 0x7f1000a4
			public const int ifRoom = 2131755172;
			
			// aapt resource value: 0x7f1000ba
			public const int image = 2131755194;
			
			// aapt resource value: 0x7f10015b
			public const int info = 2131755355;
			
			// aapt resource value: 0x7f1000ad
			public const int italic = 2131755181;
			
			// aapt resource value: 0x7f100022
			public const int item_touch_helper_previous_elevation = 2131755042;
			
			// aapt resource value: 0x7f100063
			public const int labeled = 2131755107;
			
			// aapt resource value: 0x7f1000f1
			public const int largeLabel = 2131755249;
			
			// aapt resource value: 0x7f100070
			public const int left = 2131755120;
			
			// aapt resource value: 0x7f1000b4
			public const int light = 2131755188;
			
			// aapt resource value: 0x7f100046
			public const int line1 = 2131755078;
			
			// aapt resource value: 0x7f100047
			public const int line3 = 2131755079;
			
			// aapt resource value: 0x7f100090
			public const int listMode = 2131755152;
			
			// aapt resource value: 0x7f1000bc
			public const int list_item = 2131755196;
			
			// aapt resource value: 0x7f100165
			public const int ll_loader = 2131755365;
			
			// aapt resource value: 0x7f100161
			public const int main_appbar = 2131755361;
			
			// aapt resource value: 0x7f100163
			public const int main_tablayout = 2131755363;
			
			// aapt resource value: 0x7f100162
			public const int main_toolbar = 2131755362;
			
			// aapt resource value: 0x7f100164
			public const int main_viewpager = 2131755364;
			
			// aapt resource value: 0x7f10017e
			public const int masked = 2131755390;
			
			// aapt resource value: 0x7f100154
			public const int media_actions = 2131755348;
			
			// aapt resource value: 0x7f100000
			public const int media_controller_compat_view_tag = 2131755008;
			
			// aapt resource value: 0x7f1000e7
			public const int message = 2131755239;
			
			// aapt resource value: 0x7f10009b
			public const int middle = 2131755163;
			
			// aapt resource value: 0x7f100076
			public const int mini = 2131755126;
			
			// aapt resource value: 0x7f100138
			public const int month_grid = 2131755320;
			
			// aapt resource value: 0x7f10013a
			public const int month_navigation_bar = 2131755322;
			
			// aapt resource value: 0x7f10013b
			public const int month_navigation_fragment_toggle = 2131755323;
			
			// aapt resource value: 0x7f10013d
			public const int month_navigation_next = 2131755325;
			
			// aapt resource value: 0x7f10013c
			public const int month_navigation_previous = 2131755324;
			
			// aapt resource value: 0x7f100139
			public const int month_title = 2131755321;
			
			// aapt resource value: 0x7f100120
			public const int mr_art = 2131755296;
			
			// aapt resource value: 0x7f100113
			public const int mr_cast_checkbox = 2131755283;
			
			// aapt resource value: 0x7f10010b
			public const int mr_cast_close_button = 2131755275;
			
			// aapt resource value: 0x7f100107
			public const int mr_cast_divider = 2131755271;
			
			// aapt resource value: 0x7f100100
			public const int mr_cast_group_icon = 2131755264;
			
			// aapt resource value: 0x7f100102
			public const int mr_cast_group_name = 2131755266;
			
			// aapt resource value: 0x7f100101
			public const int mr_cast_group_progress_bar = 2131755265;
			
			// aapt resource value: 0x7f100108
			public const int mr_cast_header_name = 2131755272;
			
			// aapt resource value: 0x7f1000ff
			public const int mr_cast_list = 2131755263;
			
			// aapt resource value: 0x7f10010c
			public const int mr_cast_meta_art = 2131755276;
			
			// aapt resource value: 0x7f100109
			public const int mr_cast_meta_background = 2131755273;
			
			// aapt resource value: 0x7f10010a
			public const int mr_cast_meta_black_scrim = 2131755274;
			
			// aapt resource value: 0x7f10010e
			public const int mr_cast_meta_subtitle = 2131755278;
			
			// aapt resource value: 0x7f10010d
			public const int mr_cast_meta_title = 2131755277;
			
			// aapt resource value: 0x7f100105
			public const int mr_cast_mute_button = 2131755269;
			
			// aapt resource value: 0x7f100110
			public const int mr_cast_route_icon = 2131755280;
			
			// aapt resource value: 0x7f100112
			public const int mr_cast_route_name = 2131755282;
			
			// aapt resource value: 0x7f100111
			public const int mr_cast_route_progress_bar = 2131755281;
			
			// aapt resource value: 0x7f10010f
			public const int mr_cast_stop_button = 2131755279;
			
			// aapt resource value: 0x7f100104
			public const int mr_cast_volume_layout = 2131755268;
			
			// aapt resource value: 0x7f100106
			public const int mr_cast_volume_slider = 2131755270;
			
			// aapt resource value: 0x7f100115
			public const int mr_chooser_list = 2131755285;
			
			// aapt resource value: 0x7f100118
			public const int mr_chooser_route_desc = 2131755288;
			
			// aapt resource value: 0x7f100116
			public const int mr_chooser_route_icon = 2131755286;
			
			// aapt resource value: 0x7f100117
			public const int mr_chooser_route_name = 2131755287;
			
			// aapt resource value: 0x7f100114
			public const int mr_chooser_title = 2131755284;
			
			// aapt resource value: 0x7f10011d
			public const int mr_close = 2131755293;
			
			// aapt resource value: 0x7f100123
			public const int mr_control_divider = 2131755299;
			
			// aapt resource value: 0x7f10012f
			public const int mr_control_playback_ctrl = 2131755311;
			
			// aapt resource value: 0x7f100132
			public const int mr_control_subtitle = 2131755314;
			
			// aapt resource value: 0x7f100131
			public const int mr_control_title = 2131755313;
			
			// aapt resource value: 0x7f100130
			public const int mr_control_title_container = 2131755312;
			
			// aapt resource value: 0x7f10011e
			public const int mr_custom_control = 2131755294;
			
			// aapt resource value: 0x7f10011f
			public const int mr_default_control = 2131755295;
			
			// aapt resource value: 0x7f10011a
			public const int mr_dialog_area = 2131755290;
			
			// aapt resource value: 0x7f100119
			public const int mr_expandable_area = 2131755289;
			
			// aapt resource value: 0x7f100133
			public const int mr_group_expand_collapse = 2131755315;
			
			// aapt resource value: 0x7f100103
			public const int mr_group_volume_route_name = 2131755267;
			
			// aapt resource value: 0x7f100121
			public const int mr_media_main_control = 2131755297;
			
			// aapt resource value: 0x7f10011c
			public const int mr_name = 2131755292;
			
			// aapt resource value: 0x7f100129
			public const int mr_picker_close_button = 2131755305;
			
			// aapt resource value: 0x7f10012b
			public const int mr_picker_header_name = 2131755307;
			
			// aapt resource value: 0x7f10012a
			public const int mr_picker_list = 2131755306;
			
			// aapt resource value: 0x7f10012c
			public const int mr_picker_route_icon = 2131755308;
			
			// aapt resource value: 0x7f10012e
			public const int mr_picker_route_name = 2131755310;
			
			// aapt resource value: 0x7f10012d
			public const int mr_picker_route_progress_bar = 2131755309;
			
			// aapt resource value: 0x7f100122
			public const int mr_playback_control = 2131755298;
			
			// aapt resource value: 0x7f10011b
			public const int mr_title_bar = 2131755291;
			
			// aapt resource value: 0x7f100124
			public const int mr_volume_control = 2131755300;
			
			// aapt resource value: 0x7f100125
			public const int mr_volume_group_list = 2131755301;
			
			// aapt resource value: 0x7f100127
			public const int mr_volume_item_icon = 2131755303;
			
			// aapt resource value: 0x7f100128
			public const int mr_volume_slider = 2131755304;
			
			// aapt resource value: 0x7f100137
			public const int mtrl_calendar_day_selector_frame = 2131755319;
			
			// aapt resource value: 0x7f100134
			public const int mtrl_calendar_days_of_week = 2131755316;
			
			// aapt resource value: 0x7f100143
			public const int mtrl_calendar_frame = 2131755331;
			
			// aapt resource value: 0x7f100142
			public const int mtrl_calendar_main_pane = 2131755330;
			
			// aapt resource value: 0x7f10013e
			public const int mtrl_calendar_months = 2131755326;
			
			// aapt resource value: 0x7f100135
			public const int mtrl_calendar_selection_frame = 2131755317;
			
			// aapt resource value: 0x7f10014a
			public const int mtrl_calendar_text_input_frame = 2131755338;
			
			// aapt resource value: 0x7f100136
			public const int mtrl_calendar_year_selector_frame = 2131755318;
			
			// aapt resource value: 0x7f100001
			public const int mtrl_card_checked_layer_id = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int mtrl_child_content_container = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int mtrl_internal_children_alpha_tag = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int mtrl_motion_snapshot_view = 2131755012;
			
			// aapt resource value: 0x7f100144
			public const int mtrl_picker_fullscreen = 2131755332;
			
			// aapt resource value: 0x7f100145
			public const int mtrl_picker_header = 2131755333;
			
			// aapt resource value: 0x7f100148
			public const int mtrl_picker_header_selection_text = 2131755336;
			
			// aapt resource value: 0x7f100146
			public const int mtrl_picker_header_title_and_selection = 2131755334;
			
			// aapt resource value: 0x7f100149
			public const int mtrl_picker_header_toggle = 2131755337;
			
			// aapt resource value: 0x7f10014b
			public const int mtrl_picker_text_input_date = 2131755339;
			
			// aapt resource value: 0x7f10014d
			public const int mtrl_picker_text_input_range_end = 2131755341;
			
			// aapt resource value: 0x7f10014c
			public const int mtrl_picker_text_input_range_start = 2131755340;
			
			// aapt resource value: 0x7f100147
			public const int mtrl_picker_title_text = 2131755335;
			
			// aapt resource value: 0x7f100085
			public const int multiply = 2131755141;
			
			// aapt resource value: 0x7f1000f6
			public const int navigation_header_container = 2131755254;
			
			// aapt resource value: 0x7f1000a5
			public const int never = 2131755173;
			
			// aapt resource value: 0x7f100056
			public const int noScroll = 2131755094;
			
			// aapt resource value: 0x7f100069
			public const int none = 2131755113;
			
			// aapt resource value: 0x7f100077
			public const int normal = 2131755127;
			
			// aapt resource value: 0x7f10015d
			public const int notification_background = 2131755357;
			
			// aapt resource value: 0x7f100157
			public const int notification_main_column = 2131755351;
			
			// aapt resource value: 0x7f100156
			public const int notification_main_column_container = 2131755350;
			
			// aapt resource value: 0x7f10017c
			public const int off = 2131755388;
			
			// aapt resource value: 0x7f10017b
			public const int on = 2131755387;
			
			// aapt resource value: 0x7f10008f
			public const int outline = 2131755151;
			
			// aapt resource value: 0x7f100074
			public const int parallax = 2131755124;
			
			// aapt resource value: 0x7f1000c0
			public const int parentPanel = 2131755200;
			
			// aapt resource value: 0x7f10001a
			public const int parent_matrix = 2131755034;
			
			// aapt resource value: 0x7f10008d
			public const int password_toggle = 2131755149;
			
			// aapt resource value: 0x7f10006a
			public const int peekHeight = 2131755114;
			
			// aapt resource value: 0x7f100075
			public const int pin = 2131755125;
			
			// aapt resource value: 0x7f100166
			public const int progressBar = 2131755366;
			
			// aapt resource value: 0x7f100014
			public const int progress_circular = 2131755028;
			
			// aapt resource value: 0x7f100015
			public const int progress_horizontal = 2131755029;
			
			// aapt resource value: 0x7f1000d2
			public const int radio = 2131755218;
			
			// aapt resource value: 0x7f100071
			public const int right = 2131755121;
			
			// aapt resource value: 0x7f10015c
			public const int right_icon = 2131755356;
			
			// aapt resource value: 0x7f100158
			public const int right_side = 2131755352;
			
			// aapt resource value: 0x7f10007b
			public const int rounded = 2131755131;
			
			// aapt resource value: 0x7f100005
			public const int row_index_key = 2131755013;
			
			// aapt resource value: 0x7f100169
			public const int rzp_innerbox = 2131755369;
			
			// aapt resource value: 0x7f100168
			public const int rzp_outerbox = 2131755368;
			
			// aapt resource value: 0x7f10016a
			public const int rzp_securedpayments = 2131755370;
			
			// aapt resource value: 0x7f100167
			public const int rzp_theMainMagicView = 2131755367;
			
			// aapt resource value: 0x7f10001b
			public const int save_non_transition_alpha = 2131755035;
			
			// aapt resource value: 0x7f10001c
			public const int save_overlay_view = 2131755036;
			
			// aapt resource value: 0x7f100060
			public const int scale = 2131755104;
			
			// aapt resource value: 0x7f100086
			public const int screen = 2131755142;
			
			// aapt resource value: 0x7f100057
			public const int scroll = 2131755095;
			
			// aapt resource value: 0x7f1000c6
			public const int scrollIndicatorDown = 2131755206;
			
			// aapt resource value: 0x7f1000c2
			public const int scrollIndicatorUp = 2131755202;
			
			// aapt resource value: 0x7f1000c3
			public const int scrollView = 2131755203;
			
			// aapt resource value: 0x7f100082
			public const int scrollable = 2131755138;
			
			// aapt resource value: 0x7f1000dc
			public const int search_badge = 2131755228;
			
			// aapt resource value: 0x7f1000db
			public const int search_bar = 2131755227;
			
			// aapt resource value: 0x7f1000dd
			public const int search_button = 2131755229;
			
			// aapt resource value: 0x7f1000e2
			public const int search_close_btn = 2131755234;
			
			// aapt resource value: 0x7f1000de
			public const int search_edit_frame = 2131755230;
			
			// aapt resource value: 0x7f1000e4
			public const int search_go_btn = 2131755236;
			
			// aapt resource value: 0x7f1000df
			public const int search_mag_icon = 2131755231;
			
			// aapt resource value: 0x7f1000e0
			public const int search_plate = 2131755232;
			
			// aapt resource value: 0x7f1000e1
			public const int search_src_text = 2131755233;
			
			// aapt resource value: 0x7f1000e5
			public const int search_voice_btn = 2131755237;
			
			// aapt resource value: 0x7f1000e6
			public const int select_dialog_listview = 2131755238;
			
			// aapt resource value: 0x7f100064
			public const int selected = 2131755108;
			
			// aapt resource value: 0x7f10016b
			public const int shellcontent_appbar = 2131755371;
			
			// aapt resource value: 0x7f10016c
			public const int shellcontent_toolbar = 2131755372;
			
			// aapt resource value: 0x7f1000ce
			public const int shortcut = 2131755214;
			
			// aapt resource value: 0x7f100094
			public const int showCustom = 2131755156;
			
			// aapt resource value: 0x7f100095
			public const int showHome = 2131755157;
			
			// aapt resource value: 0x7f100096
			public const int showTitle = 2131755158;
			
			// aapt resource value: 0x7f10006b
			public const int skipCollapsed = 2131755115;
			
			// aapt resource value: 0x7f100061
			public const int slide = 2131755105;
			
			// aapt resource value: 0x7f10016d
			public const int sliding_tabs = 2131755373;
			
			// aapt resource value: 0x7f1000f0
			public const int smallLabel = 2131755248;
			
			// aapt resource value: 0x7f100006
			public const int snackbar_action = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int snackbar_text = 2131755015;
			
			// aapt resource value: 0x7f100058
			public const int snap = 2131755096;
			
			// aapt resource value: 0x7f100059
			public const int snapMargins = 2131755097;
			
			// aapt resource value: 0x7f1000bf
			public const int spacer = 2131755199;
			
			// aapt resource value: 0x7f100016
			public const int split_action_bar = 2131755030;
			
			// aapt resource value: 0x7f100087
			public const int src_atop = 2131755143;
			
			// aapt resource value: 0x7f100088
			public const int src_in = 2131755144;
			
			// aapt resource value: 0x7f100089
			public const int src_over = 2131755145;
			
			// aapt resource value: 0x7f1000b1
			public const int standard = 2131755185;
			
			// aapt resource value: 0x7f100072
			public const int start = 2131755122;
			
			// aapt resource value: 0x7f100153
			public const int status_bar_latest_event_content = 2131755347;
			
			// aapt resource value: 0x7f100080
			public const int stretch = 2131755136;
			
			// aapt resource value: 0x7f1000cf
			public const int submenuarrow = 2131755215;
			
			// aapt resource value: 0x7f1000e3
			public const int submit_area = 2131755235;
			
			// aapt resource value: 0x7f100091
			public const int tabMode = 2131755153;
			
			// aapt resource value: 0x7f100048
			public const int tag_accessibility_actions = 2131755080;
			
			// aapt resource value: 0x7f100049
			public const int tag_accessibility_clickable_spans = 2131755081;
			
			// aapt resource value: 0x7f10004a
			public const int tag_accessibility_heading = 2131755082;
			
			// aapt resource value: 0x7f10004b
			public const int tag_accessibility_pane_title = 2131755083;
			
			// aapt resource value: 0x7f10004c
			public const int tag_screen_reader_focusable = 2131755084;
			
			// aapt resource value: 0x7f10004d
			public const int tag_transition_group = 2131755085;
			
			// aapt resource value: 0x7f10004e
			public const int tag_unhandled_key_event_manager = 2131755086;
			
			// aapt resource value: 0x7f10004f
			public const int tag_unhandled_key_listeners = 2131755087;
			
			// aapt resource value: 0x7f100170
			public const int test_checkbox_android_button_tint = 2131755376;
			
			// aapt resource value: 0x7f100171
			public const int test_checkbox_app_button_tint = 2131755377;
			
			// aapt resource value: 0x7f100172
			public const int test_radiobutton_android_button_tint = 2131755378;
			
			// aapt resource value: 0x7f100173
			public const int test_radiobutton_app_button_tint = 2131755379;
			
			// aapt resource value: 0x7f100050
			public const int text = 2131755088;
			
			// aapt resource value: 0x7f100051
			public const int text2 = 2131755089;
			
			// aapt resource value: 0x7f100078
			public const int textEnd = 2131755128;
			
			// aapt resource value: 0x7f1000c5
			public const int textSpacerNoButtons = 2131755205;
			
			// aapt resource value: 0x7f1000c4
			public const int textSpacerNoTitle = 2131755204;
			
			// aapt resource value: 0x7f100079
			public const int textStart = 2131755129;
			
			// aapt resource value: 0x7f1000fb
			public const int text_input_end_icon = 2131755259;
			
			// aapt resource value: 0x7f1000fc
			public const int text_input_start_icon = 2131755260;
			
			// aapt resource value: 0x7f100008
			public const int textinput_counter = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int textinput_error = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int textinput_helper_text = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int textinput_placeholder = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int textinput_prefix_text = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int textinput_suffix_text = 2131755021;
			
			// aapt resource value: 0x7f100159
			public const int time = 2131755353;
			
			// aapt resource value: 0x7f100052
			public const int title = 2131755090;
			
			// aapt resource value: 0x7f1000cb
			public const int titleDividerNoCustom = 2131755211;
			
			// aapt resource value: 0x7f1000c9
			public const int title_template = 2131755209;
			
			// aapt resource value: 0x7f100178
			public const int toolbar = 2131755384;
			
			// aapt resource value: 0x7f100073
			public const int top = 2131755123;
			
			// aapt resource value: 0x7f1000c8
			public const int topPanel = 2131755208;
			
			// aapt resource value: 0x7f1000f4
			public const int touch_outside = 2131755252;
			
			// aapt resource value: 0x7f10001d
			public const int transition_current_scene = 2131755037;
			
			// aapt resource value: 0x7f10001e
			public const int transition_layout_save = 2131755038;
			
			// aapt resource value: 0x7f10001f
			public const int transition_position = 2131755039;
			
			// aapt resource value: 0x7f100020
			public const int transition_scene_layoutid_cache = 2131755040;
			
			// aapt resource value: 0x7f100021
			public const int transition_transform = 2131755041;
			
			// aapt resource value: 0x7f10017a
			public const int @unchecked = 2131755386;
			
			// aapt resource value: 0x7f100098
			public const int uniform = 2131755160;
			
			// aapt resource value: 0x7f100065
			public const int unlabeled = 2131755109;
			
			// aapt resource value: 0x7f100017
			public const int up = 2131755031;
			
			// aapt resource value: 0x7f100097
			public const int useLogo = 2131755159;
			
			// aapt resource value: 0x7f10000e
			public const int view_offset_helper = 2131755022;
			
			// aapt resource value: 0x7f10017d
			public const int visible = 2131755389;
			
			// aapt resource value: 0x7f100024
			public const int visible_removing_fragment_view_tag = 2131755044;
			
			// aapt resource value: 0x7f100126
			public const int volume_item_container = 2131755302;
			
			// aapt resource value: 0x7f1000b2
			public const int wide = 2131755186;
			
			// aapt resource value: 0x7f1000a6
			public const int withText = 2131755174;
			
			// aapt resource value: 0x7f10007e
			public const int withinBounds = 2131755134;
			
			// aapt resource value: 0x7f100099
			public const int wrap_content = 2131755161;
			
			// aapt resource value: 0x7f10016f
			public const int zero_corner_chip = 2131755375;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0b0017
			public const int abc_config_activityDefaultDur = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_config_activityShortDur = 2131427352;
			
			// aapt resource value: 0x7f0b000a
			public const int app_bar_elevation_anim_duration = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int bottom_sheet_slide_duration = 2131427339;
			
			// aapt resource value: 0x7f0b0006
			public const int cancel_button_image_alpha = 2131427334;
			
			// aapt resource value: 0x7f0b0019
			public const int config_tooltipAnimTime = 2131427353;
			
			// aapt resource value: 0x7f0b0009
			public const int design_snackbar_text_max_lines = 2131427337;
			
			// aapt resource value: 0x7f0b000c
			public const int design_tab_indicator_anim_duration_ms = 2131427340;
			
			// aapt resource value: 0x7f0b0000
			public const int google_play_services_version = 2131427328;
			
			// aapt resource value: 0x7f0b000d
			public const int hide_password_duration = 2131427341;
			
			// aapt resource value: 0x7f0b0001
			public const int mr_cast_volume_slider_layout_animation_duration_ms = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int mr_update_routes_delay_ms = 2131427333;
			
			// aapt resource value: 0x7f0b000e
			public const int mtrl_badge_max_character_count = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int mtrl_btn_anim_delay_ms = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int mtrl_btn_anim_duration_ms = 2131427344;
			
			// aapt resource value: 0x7f0b0007
			public const int mtrl_calendar_header_orientation = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int mtrl_calendar_selection_text_lines = 2131427336;
			
			// aapt resource value: 0x7f0b0011
			public const int mtrl_calendar_year_selector_span = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int mtrl_card_anim_delay_ms = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int mtrl_card_anim_duration_ms = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int mtrl_chip_anim_duration = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int show_password_duration = 2131427350;
			
			// aapt resource value: 0x7f0b001a
			public const int status_bar_notification_info_maxnum = 2131427354;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f070000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int fast_out_slow_in = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int mr_fast_out_slow_in = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int mr_linear_out_slow_in = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int mtrl_fast_out_linear_in = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int mtrl_fast_out_slow_in = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int mtrl_linear = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int mtrl_linear_out_slow_in = 2131165196;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_menu_item_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_mode_bar = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_close_item_material = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_activity_chooser_view = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_title_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_cascading_menu_item_layout = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_dialog_title_material = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_expanded_menu_layout = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_icon = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_layout = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_list_menu_item_radio = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_popup_menu_item_layout = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_content_include = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_screen_toolbar = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int abc_search_view = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int abc_select_dialog_material = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int abc_tooltip = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int BottomTabLayout = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int browser_actions_context_menu_page = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int browser_actions_context_menu_row = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int custom_dialog = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int design_bottom_navigation_item = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int design_bottom_sheet_dialog = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int design_layout_snackbar = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int design_layout_snackbar_include = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int design_layout_tab_icon = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int design_layout_tab_text = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int design_menu_item_action_area = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int design_navigation_item = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int design_navigation_item_header = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int design_navigation_item_separator = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int design_navigation_item_subheader = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int design_navigation_menu = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int design_navigation_menu_item = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int design_text_input_end_icon = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int design_text_input_start_icon = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int FlyoutContent = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int mr_cast_dialog = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int mr_cast_group_item = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int mr_cast_group_volume_item = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int mr_cast_header_item = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int mr_cast_media_metadata = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int mr_cast_route_item = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int mr_chooser_dialog = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int mr_chooser_list_item = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int mr_controller_material_dialog_b = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int mr_controller_volume_item = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int mr_picker_dialog = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int mr_picker_header_item = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int mr_picker_route_item = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int mr_playback_control = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int mr_volume_control = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int mtrl_alert_dialog = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int mtrl_alert_dialog_actions = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int mtrl_alert_dialog_title = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int mtrl_alert_select_dialog_item = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int mtrl_alert_select_dialog_multichoice = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int mtrl_alert_select_dialog_singlechoice = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int mtrl_calendar_day = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int mtrl_calendar_day_of_week = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int mtrl_calendar_days_of_week = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int mtrl_calendar_horizontal = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int mtrl_calendar_month = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int mtrl_calendar_month_labeled = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int mtrl_calendar_month_navigation = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int mtrl_calendar_months = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int mtrl_calendar_vertical = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int mtrl_calendar_year = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int mtrl_layout_snackbar = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int mtrl_layout_snackbar_include = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int mtrl_picker_actions = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int mtrl_picker_dialog = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int mtrl_picker_fullscreen = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int mtrl_picker_header_dialog = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int mtrl_picker_header_fullscreen = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int mtrl_picker_header_selection_text = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int mtrl_picker_header_title_text = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int mtrl_picker_header_toggle = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int mtrl_picker_text_input_date = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int mtrl_picker_text_input_date_range = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int notification_action = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int notification_action_tombstone = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int notification_media_action = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int notification_media_cancel_action = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int notification_template_big_media = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int notification_template_big_media_custom = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int notification_template_big_media_narrow = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int notification_template_big_media_narrow_custom = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int notification_template_custom_big = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int notification_template_icon_group = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int notification_template_lines_media = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int notification_template_media = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int notification_template_media_custom = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int notification_template_part_chronometer = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int notification_template_part_time = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int RootLayout = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int rzp_loader = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int rzp_magic_base = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int select_dialog_item_material = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int select_dialog_multichoice_material = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int select_dialog_singlechoice_material = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int ShellContent = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int support_simple_spinner_dropdown_item = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int Tabbar = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int test_action_chip = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int test_chip_zero_corner_radius = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int test_design_checkbox = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int test_design_radiobutton = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int test_reflow_chipgroup = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int test_toolbar = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int test_toolbar_custom_background = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int test_toolbar_elevation = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public const int test_toolbar_surface = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int text_view_with_line_height_from_appearance = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int text_view_with_line_height_from_layout = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int text_view_with_line_height_from_style = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public const int text_view_with_theme_line_height = 2130968703;
			
			// aapt resource value: 0x7f040080
			public const int text_view_without_line_height = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int Toolbar = 2130968705;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int icon = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int icon_round = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int launcher_foreground = 2130903042;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Plurals {
			
			// aapt resource value: 0x7f110000
			public const int mtrl_badge_content_description = 2131820544;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f090000
			public const int rzp_config = 2131296256;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
