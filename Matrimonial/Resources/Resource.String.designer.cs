#pragma warning disable 1591

namespace Matrimonial {
    
    
    public partial class Resource {
        
        public class String {
            
            public const int abc_action_bar_home_description = 2131361895;
            
            public const int abc_action_bar_up_description = 2131361896;
            
            public const int abc_action_menu_overflow_description = 2131361897;
            
            public const int abc_action_mode_done = 2131361898;
            
            public const int abc_activity_chooser_view_see_all = 2131361899;
            
            public const int abc_activitychooserview_choose_application = 2131361900;
            
            public const int abc_capital_off = 2131361901;
            
            public const int abc_capital_on = 2131361902;
            
            public const int abc_menu_alt_shortcut_label = 2131361903;
            
            public const int abc_menu_ctrl_shortcut_label = 2131361904;
            
            public const int abc_menu_delete_shortcut_label = 2131361905;
            
            public const int abc_menu_enter_shortcut_label = 2131361906;
            
            public const int abc_menu_function_shortcut_label = 2131361907;
            
            public const int abc_menu_meta_shortcut_label = 2131361908;
            
            public const int abc_menu_shift_shortcut_label = 2131361909;
            
            public const int abc_menu_space_shortcut_label = 2131361910;
            
            public const int abc_menu_sym_shortcut_label = 2131361911;
            
            public const int abc_prepend_shortcut_label = 2131361912;
            
            public const int abc_search_hint = 2131361913;
            
            public const int abc_searchview_description_clear = 2131361914;
            
            public const int abc_searchview_description_query = 2131361915;
            
            public const int abc_searchview_description_search = 2131361916;
            
            public const int abc_searchview_description_submit = 2131361917;
            
            public const int abc_searchview_description_voice = 2131361918;
            
            public const int abc_shareactionprovider_share_with = 2131361919;
            
            public const int abc_shareactionprovider_share_with_application = 2131361920;
            
            public const int abc_toolbar_collapse_description = 2131361921;
            
            public const int appbar_scrolling_view_behavior = 2131361839;
            
            public const int bottom_sheet_behavior = 2131361840;
            
            public const int character_counter_content_description = 2131361841;
            
            public const int character_counter_overflowed_content_description = 2131361842;
            
            public const int character_counter_pattern = 2131361843;
            
            public const int chip_text = 2131361844;
            
            public const int clear_text_end_icon_content_description = 2131361845;
            
            public const int common_google_play_services_enable_button = 2131361792;
            
            public const int common_google_play_services_enable_text = 2131361793;
            
            public const int common_google_play_services_enable_title = 2131361794;
            
            public const int common_google_play_services_install_button = 2131361795;
            
            public const int common_google_play_services_install_text = 2131361796;
            
            public const int common_google_play_services_install_title = 2131361797;
            
            public const int common_google_play_services_notification_channel_name = 2131361798;
            
            public const int common_google_play_services_notification_ticker = 2131361799;
            
            public const int common_google_play_services_unknown_issue = 2131361809;
            
            public const int common_google_play_services_unsupported_text = 2131361800;
            
            public const int common_google_play_services_update_button = 2131361801;
            
            public const int common_google_play_services_update_text = 2131361802;
            
            public const int common_google_play_services_update_title = 2131361803;
            
            public const int common_google_play_services_updating_text = 2131361804;
            
            public const int common_google_play_services_wear_update_text = 2131361805;
            
            public const int common_open_on_phone = 2131361806;
            
            public const int common_signin_button_text = 2131361807;
            
            public const int common_signin_button_text_long = 2131361808;
            
            public const int copy_toast_msg = 2131361810;
            
            public const int default_web_client_id = 2131361927;
            
            public const int error_icon_content_description = 2131361846;
            
            public const int exposed_dropdown_menu_content_description = 2131361847;
            
            public const int fab_transformation_scrim_behavior = 2131361848;
            
            public const int fab_transformation_sheet_behavior = 2131361849;
            
            public const int fallback_menu_item_copy_link = 2131361811;
            
            public const int fallback_menu_item_open_in_browser = 2131361812;
            
            public const int fallback_menu_item_share_link = 2131361813;
            
            public const int fcm_fallback_notification_channel_label = 2131361924;
            
            public const int firebase_database_url = 2131361928;
            
            public const int gcm_defaultSenderId = 2131361925;
            
            public const int google_api_key = 2131361929;
            
            public const int google_app_id = 2131361926;
            
            public const int google_crash_reporting_api_key = 2131361930;
            
            public const int google_storage_bucket = 2131361931;
            
            public const int hide_bottom_view_on_scroll_behavior = 2131361850;
            
            public const int icon_content_description = 2131361851;
            
            public const int item_view_role_description = 2131361852;
            
            public const int material_slider_range_end = 2131361853;
            
            public const int material_slider_range_start = 2131361854;
            
            public const int mr_button_content_description = 2131361814;
            
            public const int mr_cast_button_connected = 2131361815;
            
            public const int mr_cast_button_connecting = 2131361816;
            
            public const int mr_cast_button_disconnected = 2131361817;
            
            public const int mr_cast_dialog_title_view_placeholder = 2131361818;
            
            public const int mr_chooser_searching = 2131361819;
            
            public const int mr_chooser_title = 2131361820;
            
            public const int mr_controller_album_art = 2131361821;
            
            public const int mr_controller_casting_screen = 2131361822;
            
            public const int mr_controller_close_description = 2131361823;
            
            public const int mr_controller_collapse_group = 2131361824;
            
            public const int mr_controller_disconnect = 2131361825;
            
            public const int mr_controller_expand_group = 2131361826;
            
            public const int mr_controller_no_info_available = 2131361827;
            
            public const int mr_controller_no_media_selected = 2131361828;
            
            public const int mr_controller_pause = 2131361829;
            
            public const int mr_controller_play = 2131361830;
            
            public const int mr_controller_stop = 2131361831;
            
            public const int mr_controller_stop_casting = 2131361832;
            
            public const int mr_controller_volume_slider = 2131361833;
            
            public const int mr_dialog_default_group_name = 2131361834;
            
            public const int mr_dialog_groupable_header = 2131361835;
            
            public const int mr_dialog_transferable_header = 2131361836;
            
            public const int mr_system_route_name = 2131361837;
            
            public const int mr_user_route_category_name = 2131361838;
            
            public const int mtrl_badge_numberless_content_description = 2131361855;
            
            public const int mtrl_chip_close_icon_content_description = 2131361856;
            
            public const int mtrl_exceed_max_badge_number_content_description = 2131361857;
            
            public const int mtrl_exceed_max_badge_number_suffix = 2131361858;
            
            public const int mtrl_picker_a11y_next_month = 2131361859;
            
            public const int mtrl_picker_a11y_prev_month = 2131361860;
            
            public const int mtrl_picker_announce_current_selection = 2131361861;
            
            public const int mtrl_picker_cancel = 2131361862;
            
            public const int mtrl_picker_confirm = 2131361863;
            
            public const int mtrl_picker_date_header_selected = 2131361864;
            
            public const int mtrl_picker_date_header_title = 2131361865;
            
            public const int mtrl_picker_date_header_unselected = 2131361866;
            
            public const int mtrl_picker_day_of_week_column_header = 2131361867;
            
            public const int mtrl_picker_invalid_format = 2131361868;
            
            public const int mtrl_picker_invalid_format_example = 2131361869;
            
            public const int mtrl_picker_invalid_format_use = 2131361870;
            
            public const int mtrl_picker_invalid_range = 2131361871;
            
            public const int mtrl_picker_navigate_to_year_description = 2131361872;
            
            public const int mtrl_picker_out_of_range = 2131361873;
            
            public const int mtrl_picker_range_header_only_end_selected = 2131361874;
            
            public const int mtrl_picker_range_header_only_start_selected = 2131361875;
            
            public const int mtrl_picker_range_header_selected = 2131361876;
            
            public const int mtrl_picker_range_header_title = 2131361877;
            
            public const int mtrl_picker_range_header_unselected = 2131361878;
            
            public const int mtrl_picker_save = 2131361879;
            
            public const int mtrl_picker_text_input_date_hint = 2131361880;
            
            public const int mtrl_picker_text_input_date_range_end_hint = 2131361881;
            
            public const int mtrl_picker_text_input_date_range_start_hint = 2131361882;
            
            public const int mtrl_picker_text_input_day_abbr = 2131361883;
            
            public const int mtrl_picker_text_input_month_abbr = 2131361884;
            
            public const int mtrl_picker_text_input_year_abbr = 2131361885;
            
            public const int mtrl_picker_toggle_to_calendar_input_mode = 2131361886;
            
            public const int mtrl_picker_toggle_to_day_selection = 2131361887;
            
            public const int mtrl_picker_toggle_to_text_input_mode = 2131361888;
            
            public const int mtrl_picker_toggle_to_year_selection = 2131361889;
            
            public const int password_toggle_content_description = 2131361890;
            
            public const int path_password_eye = 2131361891;
            
            public const int path_password_eye_mask_strike_through = 2131361892;
            
            public const int path_password_eye_mask_visible = 2131361893;
            
            public const int path_password_strike_through = 2131361894;
            
            public const int project_id = 2131361932;
            
            public const int search_menu_title = 2131361922;
            
            public const int status_bar_notification_info_overflow = 2131361923;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
