namespace SYMEVIO.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SYMEVIO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap a120_1
        {
            get
            {
                object obj = ResourceManager.GetObject("a120_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap a120_2
        {
            get
            {
                object obj = ResourceManager.GetObject("a120_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Icon dalvinor
        {
            get
            {
                object obj = ResourceManager.GetObject("dalvinor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Bitmap dalvinor_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("dalvinor_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btr
        {
            get
            {
                object obj = ResourceManager.GetObject("btr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calendar
        {
            get
            {
                object obj = ResourceManager.GetObject("calendar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calendar_gochar
        {
            get
            {
                object obj = ResourceManager.GetObject("calendar_gochar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calendar_green
        {
            get
            {
                object obj = ResourceManager.GetObject("calendar_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calendar_move
        {
            get
            {
                object obj = ResourceManager.GetObject("calendar_move", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_export
        {
            get
            {
                object obj = ResourceManager.GetObject("data_export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap data_restore
        {
            get
            {
                object obj = ResourceManager.GetObject("data_restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string Display_PageHeader
        {
            get
            {
                return ResourceManager.GetString("Display_PageHeader", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap DragDrop
        {
            get
            {
                object obj = ResourceManager.GetObject("DragDrop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis0
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis1
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis2
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis3
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis4
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis5
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis6
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap graha_vis7
        {
            get
            {
                object obj = ResourceManager.GetObject("graha_vis7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap help_ansichtumschalten
        {
            get
            {
                object obj = ResourceManager.GetObject("help_ansichtumschalten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap help_kundalimenu
        {
            get
            {
                object obj = ResourceManager.GetObject("help_kundalimenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_arrow16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_arrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_city_add16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_city_add16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_city_add48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_city_add48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_clock16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_clock16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_config48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_config48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_dasha_search16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_dasha_search16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_date16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_date16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_date48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_date48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_datetime16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_datetime16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_faq32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_faq32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_closed16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_closed16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_delete16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_delete16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_new16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_new16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_open16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_open16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_rename16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_rename16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_folder_special16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_folder_special16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_graha_settings16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_graha_settings16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_help16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_help16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_info16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_info16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_kundali_eastern
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_kundali_eastern", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_kundali_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_kundali_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_layout24
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_layout24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_ok_orange16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_ok_orange16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_ok_orgr16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_ok_orgr16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_ok16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_ok16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_one_page32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_one_page32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_open
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_page_setup32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_page_setup32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_pagesettings16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_pagesettings16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_add16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_add16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_add32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_add32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_add48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_add48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_delete16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_delete16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_edit16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_edit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_export16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_export16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_import16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_import16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_import32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_import32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_liste16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_liste16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_liste48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_liste48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_m16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_m16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_m32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_m32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_u16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_u16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_u32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_u32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_w16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_w16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person_w32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person_w32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_person16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_person16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_play16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_play16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_prashna_edit16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_prashna_edit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_prashna_search16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_prashna_search16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_prashna16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_prashna16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_layout_4kundali48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_layout_4kundali48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_layout_dashas48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_layout_dashas48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_layout_dashastable48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_layout_dashastable48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_layout_kundalis48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_layout_kundalis48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_layout_standard48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_layout_standard48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print_preview32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print_preview32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_print48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_print48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_printer_setup32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_printer_setup32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_printer32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_printer32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_save16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_save16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_settings16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_settings16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_startpage16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_startpage16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_stop16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_stop16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_time16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_time16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_timeplanner48
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_timeplanner48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_two_page32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_two_page32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_web_home24
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_web_home24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_web_next24
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_web_next24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_web_prev24
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_web_prev24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_welcomepage_16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_welcomepage_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_world16
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_world16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_zoom_in32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_zoom_in32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_zoom_normal32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_zoom_normal32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ico_zoom_out32
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_zoom_out32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond0
        {
            get
            {
                object obj = ResourceManager.GetObject("mond0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond1
        {
            get
            {
                object obj = ResourceManager.GetObject("mond1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond10
        {
            get
            {
                object obj = ResourceManager.GetObject("mond10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond11
        {
            get
            {
                object obj = ResourceManager.GetObject("mond11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond12
        {
            get
            {
                object obj = ResourceManager.GetObject("mond12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond13
        {
            get
            {
                object obj = ResourceManager.GetObject("mond13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond14
        {
            get
            {
                object obj = ResourceManager.GetObject("mond14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond15
        {
            get
            {
                object obj = ResourceManager.GetObject("mond15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond16
        {
            get
            {
                object obj = ResourceManager.GetObject("mond16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond17
        {
            get
            {
                object obj = ResourceManager.GetObject("mond17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond18
        {
            get
            {
                object obj = ResourceManager.GetObject("mond18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond19
        {
            get
            {
                object obj = ResourceManager.GetObject("mond19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond2
        {
            get
            {
                object obj = ResourceManager.GetObject("mond2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond3
        {
            get
            {
                object obj = ResourceManager.GetObject("mond3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond4
        {
            get
            {
                object obj = ResourceManager.GetObject("mond4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond5
        {
            get
            {
                object obj = ResourceManager.GetObject("mond5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond6
        {
            get
            {
                object obj = ResourceManager.GetObject("mond6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond7
        {
            get
            {
                object obj = ResourceManager.GetObject("mond7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond8
        {
            get
            {
                object obj = ResourceManager.GetObject("mond8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mond9
        {
            get
            {
                object obj = ResourceManager.GetObject("mond9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap moon_full
        {
            get
            {
                object obj = ResourceManager.GetObject("moon_full", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap page_white_code_red
        {
            get
            {
                object obj = ResourceManager.GetObject("page_white_code_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string PageFoot
        {
            get
            {
                return ResourceManager.GetString("PageFoot", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap person_1
        {
            get
            {
                object obj = ResourceManager.GetObject("person_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_2
        {
            get
            {
                object obj = ResourceManager.GetObject("person_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_3
        {
            get
            {
                object obj = ResourceManager.GetObject("person_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_4
        {
            get
            {
                object obj = ResourceManager.GetObject("person_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_6
        {
            get
            {
                object obj = ResourceManager.GetObject("person_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_btr
        {
            get
            {
                object obj = ResourceManager.GetObject("person_btr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap person_zp
        {
            get
            {
                object obj = ResourceManager.GetObject("person_zp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string Print_BTR_Page
        {
            get
            {
                return ResourceManager.GetString("Print_BTR_Page", resourceCulture);
            }
        }
        internal static string Print_BTR_Row
        {
            get
            {
                return ResourceManager.GetString("Print_BTR_Row", resourceCulture);
            }
        }
        internal static string Print_ClientInfo
        {
            get
            {
                return ResourceManager.GetString("Print_ClientInfo", resourceCulture);
            }
        }
        internal static string Print_ClientInfo_Extra
        {
            get
            {
                return ResourceManager.GetString("Print_ClientInfo_Extra", resourceCulture);
            }
        }
        internal static string Print_Dasha_Tree
        {
            get
            {
                return ResourceManager.GetString("Print_Dasha_Tree", resourceCulture);
            }
        }
        internal static string Print_Dashas_Standard
        {
            get
            {
                return ResourceManager.GetString("Print_Dashas_Standard", resourceCulture);
            }
        }
        internal static string Print_Dashas_Standard_Row
        {
            get
            {
                return ResourceManager.GetString("Print_Dashas_Standard_Row", resourceCulture);
            }
        }
        internal static string Print_Eclipse_Page
        {
            get
            {
                return ResourceManager.GetString("Print_Eclipse_Page", resourceCulture);
            }
        }
        internal static string Print_Eclipse_Row
        {
            get
            {
                return ResourceManager.GetString("Print_Eclipse_Row", resourceCulture);
            }
        }
        internal static string Print_Grahas
        {
            get
            {
                return ResourceManager.GetString("Print_Grahas", resourceCulture);
            }
        }
        internal static string Print_Grahas_Row
        {
            get
            {
                return ResourceManager.GetString("Print_Grahas_Row", resourceCulture);
            }
        }
        internal static string Print_Kundali
        {
            get
            {
                return ResourceManager.GetString("Print_Kundali", resourceCulture);
            }
        }
        internal static string Print_Layout_15Kundalis
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_15Kundalis", resourceCulture);
            }
        }
        internal static string Print_Layout_21Kundalis
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_21Kundalis", resourceCulture);
            }
        }
        internal static string Print_Layout_4Kundalis_1
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_4Kundalis_1", resourceCulture);
            }
        }
        internal static string Print_Layout_4Kundalis_2
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_4Kundalis_2", resourceCulture);
            }
        }
        internal static string Print_Layout_9Kundalis
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_9Kundalis", resourceCulture);
            }
        }
        internal static string Print_Layout_Dashas
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_Dashas", resourceCulture);
            }
        }
        internal static string Print_Layout_DashasTable
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_DashasTable", resourceCulture);
            }
        }
        internal static string Print_Layout_Prashna
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_Prashna", resourceCulture);
            }
        }
        internal static string Print_Layout_Standard
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_Standard", resourceCulture);
            }
        }
        internal static string Print_Layout_Varshphal
        {
            get
            {
                return ResourceManager.GetString("Print_Layout_Varshphal", resourceCulture);
            }
        }
        internal static string Print_Page
        {
            get
            {
                return ResourceManager.GetString("Print_Page", resourceCulture);
            }
        }
        internal static string Print_Part_Footer_Normal
        {
            get
            {
                return ResourceManager.GetString("Print_Part_Footer_Normal", resourceCulture);
            }
        }
        internal static string Print_Part_Header_Normal
        {
            get
            {
                return ResourceManager.GetString("Print_Part_Header_Normal", resourceCulture);
            }
        }
        internal static string Print_Prashna
        {
            get
            {
                return ResourceManager.GetString("Print_Prashna", resourceCulture);
            }
        }
        internal static string Print_Varshphal
        {
            get
            {
                return ResourceManager.GetString("Print_Varshphal", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap resultset_first
        {
            get
            {
                object obj = ResourceManager.GetObject("resultset_first", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap resultset_last
        {
            get
            {
                object obj = ResourceManager.GetObject("resultset_last", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap resultset_next
        {
            get
            {
                object obj = ResourceManager.GetObject("resultset_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap resultset_previous
        {
            get
            {
                object obj = ResourceManager.GetObject("resultset_previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ShadbalaDetails_De
        {
            get
            {
                return ResourceManager.GetString("ShadbalaDetails_De", resourceCulture);
            }
        }
        internal static string ShadbalaDetails_En
        {
            get
            {
                return ResourceManager.GetString("ShadbalaDetails_En", resourceCulture);
            }
        }
        internal static string StartPage
        {
            get
            {
                return ResourceManager.GetString("StartPage", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap tree
        {
            get
            {
                object obj = ResourceManager.GetObject("tree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning_off
        {
            get
            {
                object obj = ResourceManager.GetObject("warning_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning_on
        {
            get
            {
                object obj = ResourceManager.GetObject("warning_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
