namespace KwCalc.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("KwCalc.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Image_button_droplist {
            get {
                object obj = ResourceManager.GetObject("Image_button_droplist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_find_next {
            get {
                object obj = ResourceManager.GetObject("Image_find_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_find_pre {
            get {
                object obj = ResourceManager.GetObject("Image_find_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_run {
            get {
                object obj = ResourceManager.GetObject("Image_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_save_formula {
            get {
                object obj = ResourceManager.GetObject("Image_save_formula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_sel_formula {
            get {
                object obj = ResourceManager.GetObject("Image_sel_formula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_sel_formula_lib {
            get {
                object obj = ResourceManager.GetObject("Image_sel_formula_lib", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Image_sel_function {
            get {
                object obj = ResourceManager.GetObject("Image_sel_function", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        internal static string String_abs_tip {
            get {
                return ResourceManager.GetString("String_abs_tip", resourceCulture);
            }
        }
        
        internal static string String_acos_tip {
            get {
                return ResourceManager.GetString("String_acos_tip", resourceCulture);
            }
        }
        
        internal static string String_arcctan_tip {
            get {
                return ResourceManager.GetString("String_arcctan_tip", resourceCulture);
            }
        }
        
        internal static string String_asin_tip {
            get {
                return ResourceManager.GetString("String_asin_tip", resourceCulture);
            }
        }
        
        internal static string String_atan_tip {
            get {
                return ResourceManager.GetString("String_atan_tip", resourceCulture);
            }
        }
        
        internal static string String_ClearPic {
            get {
                return ResourceManager.GetString("String_ClearPic", resourceCulture);
            }
        }
        
        internal static string String_convert {
            get {
                return ResourceManager.GetString("String_convert", resourceCulture);
            }
        }
        
        internal static string String_Copy {
            get {
                return ResourceManager.GetString("String_Copy", resourceCulture);
            }
        }
        
        internal static string String_cos_tip {
            get {
                return ResourceManager.GetString("String_cos_tip", resourceCulture);
            }
        }
        
        internal static string String_cosh_tip {
            get {
                return ResourceManager.GetString("String_cosh_tip", resourceCulture);
            }
        }
        
        internal static string String_cosnt {
            get {
                return ResourceManager.GetString("String_cosnt", resourceCulture);
            }
        }
        
        internal static string String_custom_formula {
            get {
                return ResourceManager.GetString("String_custom_formula", resourceCulture);
            }
        }
        
        internal static string String_deci_tip {
            get {
                return ResourceManager.GetString("String_deci_tip", resourceCulture);
            }
        }
        
        internal static string String_deg_tip {
            get {
                return ResourceManager.GetString("String_deg_tip", resourceCulture);
            }
        }
        
        internal static string String_del {
            get {
                return ResourceManager.GetString("String_del", resourceCulture);
            }
        }
        
        internal static string String_del_all {
            get {
                return ResourceManager.GetString("String_del_all", resourceCulture);
            }
        }
        
        internal static string String_e_tip {
            get {
                return ResourceManager.GetString("String_e_tip", resourceCulture);
            }
        }
        
        internal static string String_exp_tip {
            get {
                return ResourceManager.GetString("String_exp_tip", resourceCulture);
            }
        }
        
        internal static string String_false_tip {
            get {
                return ResourceManager.GetString("String_false_tip", resourceCulture);
            }
        }
        
        internal static string String_find {
            get {
                return ResourceManager.GetString("String_find", resourceCulture);
            }
        }
        
        internal static string String_find_content {
            get {
                return ResourceManager.GetString("String_find_content", resourceCulture);
            }
        }
        
        internal static string String_formula {
            get {
                return ResourceManager.GetString("String_formula", resourceCulture);
            }
        }
        
        internal static string String_formula_add {
            get {
                return ResourceManager.GetString("String_formula_add", resourceCulture);
            }
        }
        
        internal static string String_formula_delete {
            get {
                return ResourceManager.GetString("String_formula_delete", resourceCulture);
            }
        }
        
        internal static string String_formula_find {
            get {
                return ResourceManager.GetString("String_formula_find", resourceCulture);
            }
        }
        
        internal static string String_formula_lib {
            get {
                return ResourceManager.GetString("String_formula_lib", resourceCulture);
            }
        }
        
        internal static string String_formula_name {
            get {
                return ResourceManager.GetString("String_formula_name", resourceCulture);
            }
        }
        
        internal static string String_history {
            get {
                return ResourceManager.GetString("String_history", resourceCulture);
            }
        }
        
        internal static string String_history_result {
            get {
                return ResourceManager.GetString("String_history_result", resourceCulture);
            }
        }
        
        internal static string String_insert_func {
            get {
                return ResourceManager.GetString("String_insert_func", resourceCulture);
            }
        }
        
        internal static string String_int_tip {
            get {
                return ResourceManager.GetString("String_int_tip", resourceCulture);
            }
        }
        
        internal static string String_left_tip {
            get {
                return ResourceManager.GetString("String_left_tip", resourceCulture);
            }
        }
        
        internal static string String_LibRoot {
            get {
                return ResourceManager.GetString("String_LibRoot", resourceCulture);
            }
        }
        
        internal static string String_ln_tip {
            get {
                return ResourceManager.GetString("String_ln_tip", resourceCulture);
            }
        }
        
        internal static string String_log_tip {
            get {
                return ResourceManager.GetString("String_log_tip", resourceCulture);
            }
        }
        
        internal static string String_logn_tip {
            get {
                return ResourceManager.GetString("String_logn_tip", resourceCulture);
            }
        }
        
        internal static string String_math {
            get {
                return ResourceManager.GetString("String_math", resourceCulture);
            }
        }
        
        internal static string String_mod_tip {
            get {
                return ResourceManager.GetString("String_mod_tip", resourceCulture);
            }
        }
        
        internal static string String_Node_Name_Duplicate {
            get {
                return ResourceManager.GetString("String_Node_Name_Duplicate", resourceCulture);
            }
        }
        
        internal static string String_Node_Name_Empty {
            get {
                return ResourceManager.GetString("String_Node_Name_Empty", resourceCulture);
            }
        }
        
        internal static string String_Node_Name_Invalid {
            get {
                return ResourceManager.GetString("String_Node_Name_Invalid", resourceCulture);
            }
        }
        
        internal static string String_not_tip {
            get {
                return ResourceManager.GetString("String_not_tip", resourceCulture);
            }
        }
        
        internal static string String_open {
            get {
                return ResourceManager.GetString("String_open", resourceCulture);
            }
        }
        
        internal static string String_open_other_file {
            get {
                return ResourceManager.GetString("String_open_other_file", resourceCulture);
            }
        }
        
        internal static string String_Paste {
            get {
                return ResourceManager.GetString("String_Paste", resourceCulture);
            }
        }
        
        internal static string String_pi_tip {
            get {
                return ResourceManager.GetString("String_pi_tip", resourceCulture);
            }
        }
        
        internal static string String_pic_delete {
            get {
                return ResourceManager.GetString("String_pic_delete", resourceCulture);
            }
        }
        
        internal static string String_pic_select {
            get {
                return ResourceManager.GetString("String_pic_select", resourceCulture);
            }
        }
        
        internal static string String_preci_tip {
            get {
                return ResourceManager.GetString("String_preci_tip", resourceCulture);
            }
        }
        
        internal static string String_r2s_tip {
            get {
                return ResourceManager.GetString("String_r2s_tip", resourceCulture);
            }
        }
        
        internal static string String_Rename {
            get {
                return ResourceManager.GetString("String_Rename", resourceCulture);
            }
        }
        
        internal static string String_result {
            get {
                return ResourceManager.GetString("String_result", resourceCulture);
            }
        }
        
        internal static string String_result_value {
            get {
                return ResourceManager.GetString("String_result_value", resourceCulture);
            }
        }
        
        internal static string String_return_formula_lib {
            get {
                return ResourceManager.GetString("String_return_formula_lib", resourceCulture);
            }
        }
        
        internal static string String_return_result {
            get {
                return ResourceManager.GetString("String_return_result", resourceCulture);
            }
        }
        
        internal static string String_right_tip {
            get {
                return ResourceManager.GetString("String_right_tip", resourceCulture);
            }
        }
        
        internal static string String_run {
            get {
                return ResourceManager.GetString("String_run", resourceCulture);
            }
        }
        
        internal static string String_s2r_tip {
            get {
                return ResourceManager.GetString("String_s2r_tip", resourceCulture);
            }
        }
        
        internal static string String_save {
            get {
                return ResourceManager.GetString("String_save", resourceCulture);
            }
        }
        
        internal static string String_save_formula {
            get {
                return ResourceManager.GetString("String_save_formula", resourceCulture);
            }
        }
        
        internal static string String_scale {
            get {
                return ResourceManager.GetString("String_scale", resourceCulture);
            }
        }
        
        internal static string String_sel_all {
            get {
                return ResourceManager.GetString("String_sel_all", resourceCulture);
            }
        }
        
        internal static string String_sel_formula {
            get {
                return ResourceManager.GetString("String_sel_formula", resourceCulture);
            }
        }
        
        internal static string String_sel_formula_lib {
            get {
                return ResourceManager.GetString("String_sel_formula_lib", resourceCulture);
            }
        }
        
        internal static string String_SetPic {
            get {
                return ResourceManager.GetString("String_SetPic", resourceCulture);
            }
        }
        
        internal static string String_sin_tip {
            get {
                return ResourceManager.GetString("String_sin_tip", resourceCulture);
            }
        }
        
        internal static string String_sinh_tip {
            get {
                return ResourceManager.GetString("String_sinh_tip", resourceCulture);
            }
        }
        
        internal static string String_sqrt_tip {
            get {
                return ResourceManager.GetString("String_sqrt_tip", resourceCulture);
            }
        }
        
        internal static string String_strcase_tip {
            get {
                return ResourceManager.GetString("String_strcase_tip", resourceCulture);
            }
        }
        
        internal static string String_strcat_tip {
            get {
                return ResourceManager.GetString("String_strcat_tip", resourceCulture);
            }
        }
        
        internal static string String_strdelete_tip {
            get {
                return ResourceManager.GetString("String_strdelete_tip", resourceCulture);
            }
        }
        
        internal static string String_strfind_tip {
            get {
                return ResourceManager.GetString("String_strfind_tip", resourceCulture);
            }
        }
        
        internal static string String_strfindn_tip {
            get {
                return ResourceManager.GetString("String_strfindn_tip", resourceCulture);
            }
        }
        
        internal static string String_string {
            get {
                return ResourceManager.GetString("String_string", resourceCulture);
            }
        }
        
        internal static string String_strinsert_tip {
            get {
                return ResourceManager.GetString("String_strinsert_tip", resourceCulture);
            }
        }
        
        internal static string String_strlen_tip {
            get {
                return ResourceManager.GetString("String_strlen_tip", resourceCulture);
            }
        }
        
        internal static string String_strmismatch_tip {
            get {
                return ResourceManager.GetString("String_strmismatch_tip", resourceCulture);
            }
        }
        
        internal static string String_strreplace_tip {
            get {
                return ResourceManager.GetString("String_strreplace_tip", resourceCulture);
            }
        }
        
        internal static string String_strsub_tip {
            get {
                return ResourceManager.GetString("String_strsub_tip", resourceCulture);
            }
        }
        
        internal static string String_strsubn_tip {
            get {
                return ResourceManager.GetString("String_strsubn_tip", resourceCulture);
            }
        }
        
        internal static string String_strtrim_tip {
            get {
                return ResourceManager.GetString("String_strtrim_tip", resourceCulture);
            }
        }
        
        internal static string String_strtrims_tip {
            get {
                return ResourceManager.GetString("String_strtrims_tip", resourceCulture);
            }
        }
        
        internal static string String_tan_tip {
            get {
                return ResourceManager.GetString("String_tan_tip", resourceCulture);
            }
        }
        
        internal static string String_tanh_tip {
            get {
                return ResourceManager.GetString("String_tanh_tip", resourceCulture);
            }
        }
        
        internal static string String_Transfer {
            get {
                return ResourceManager.GetString("String_Transfer", resourceCulture);
            }
        }
        
        internal static string String_true_tip {
            get {
                return ResourceManager.GetString("String_true_tip", resourceCulture);
            }
        }
        
        internal static string String_type_double {
            get {
                return ResourceManager.GetString("String_type_double", resourceCulture);
            }
        }
        
        internal static string String_type_int {
            get {
                return ResourceManager.GetString("String_type_int", resourceCulture);
            }
        }
        
        internal static string String_type_string {
            get {
                return ResourceManager.GetString("String_type_string", resourceCulture);
            }
        }
        
        internal static string String_unnamed_var {
            get {
                return ResourceManager.GetString("String_unnamed_var", resourceCulture);
            }
        }
        
        internal static string String_var_list {
            get {
                return ResourceManager.GetString("String_var_list", resourceCulture);
            }
        }
        
        internal static string String_var_name {
            get {
                return ResourceManager.GetString("String_var_name", resourceCulture);
            }
        }
        
        internal static string String_var_type {
            get {
                return ResourceManager.GetString("String_var_type", resourceCulture);
            }
        }
        
        internal static string String_var_value {
            get {
                return ResourceManager.GetString("String_var_value", resourceCulture);
            }
        }
    }
}
