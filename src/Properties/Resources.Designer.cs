namespace EditMyBlocks.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EditMyBlocks.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddToList {
            get {
                object obj = ResourceManager.GetObject("AddToList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_DisplayName {
            get {
                return ResourceManager.GetString("Attributes.DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_DisplayName_Description {
            get {
                return ResourceManager.GetString("Attributes.DisplayName.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_FriendlyName {
            get {
                return ResourceManager.GetString("Attributes.FriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_FriendlyName_Description {
            get {
                return ResourceManager.GetString("Attributes.FriendlyName.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Height {
            get {
                return ResourceManager.GetString("Attributes.Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Height_Description {
            get {
                return ResourceManager.GetString("Attributes.Height.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Image {
            get {
                return ResourceManager.GetString("Attributes.Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Image_Description {
            get {
                return ResourceManager.GetString("Attributes.Image.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Version {
            get {
                return ResourceManager.GetString("Attributes.Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Version_Description {
            get {
                return ResourceManager.GetString("Attributes.Version.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Width {
            get {
                return ResourceManager.GetString("Attributes.Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Attributes_Width_Description {
            get {
                return ResourceManager.GetString("Attributes.Width.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string BadFile {
            get {
                return ResourceManager.GetString("BadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap band_anchors {
            get {
                object obj = ResourceManager.GetObject("band_anchors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap band_attributes {
            get {
                object obj = ResourceManager.GetObject("band_attributes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap band_drawingtables {
            get {
                object obj = ResourceManager.GetObject("band_drawingtables", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap band_setting {
            get {
                object obj = ResourceManager.GetObject("band_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap band_tables {
            get {
                object obj = ResourceManager.GetObject("band_tables", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ClipboardInvalidData {
            get {
                return ResourceManager.GetString("ClipboardInvalidData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ConfirmDeleteAll {
            get {
                return ResourceManager.GetString("ConfirmDeleteAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ConfirmOpenFile {
            get {
                return ResourceManager.GetString("ConfirmOpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ConfirmSaveChanged {
            get {
                return ResourceManager.GetString("ConfirmSaveChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ContentPaste {
            get {
                object obj = ResourceManager.GetObject("ContentPaste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ContentSave {
            get {
                object obj = ResourceManager.GetObject("ContentSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string CorrectNamesWarning {
            get {
                return ResourceManager.GetString("CorrectNamesWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string defaultcode {
            get {
                return ResourceManager.GetString("defaultcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string defaulttemplate {
            get {
                return ResourceManager.GetString("defaulttemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string DeleteBlock {
            get {
                return ResourceManager.GetString("DeleteBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string DeleteProperty {
            get {
                return ResourceManager.GetString("DeleteProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DiffAdded {
            get {
                object obj = ResourceManager.GetObject("DiffAdded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Down {
            get {
                object obj = ResourceManager.GetObject("Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExitToApp {
            get {
                object obj = ResourceManager.GetObject("ExitToApp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Export {
            get {
                object obj = ResourceManager.GetObject("Export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Eye {
            get {
                object obj = ResourceManager.GetObject("Eye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EyeOff {
            get {
                object obj = ResourceManager.GetObject("EyeOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string FileFilter {
            get {
                return ResourceManager.GetString("FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FolderOpen {
            get {
                object obj = ResourceManager.GetObject("FolderOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FolderOutlinepenOutline {
            get {
                object obj = ResourceManager.GetObject("FolderOutlinepenOutline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap full_scan {
            get {
                object obj = ResourceManager.GetObject("full_scan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ImageDefault {
            get {
                return ResourceManager.GetString("ImageDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ImageFilter {
            get {
                return ResourceManager.GetString("ImageFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ImageIsSet {
            get {
                return ResourceManager.GetString("ImageIsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ImageLoadErrorWrongFile {
            get {
                return ResourceManager.GetString("ImageLoadErrorWrongFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string ImageLoadErrorWrongSize {
            get {
                return ResourceManager.GetString("ImageLoadErrorWrongSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Import {
            get {
                object obj = ResourceManager.GetObject("Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MagnifyMinus {
            get {
                object obj = ResourceManager.GetObject("MagnifyMinus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MagnifyPlus {
            get {
                object obj = ResourceManager.GetObject("MagnifyPlus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NavigateNext {
            get {
                object obj = ResourceManager.GetObject("NavigateNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NavigatePrevious {
            get {
                object obj = ResourceManager.GetObject("NavigatePrevious", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PageNew {
            get {
                object obj = ResourceManager.GetObject("PageNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PanelCaptionAttributes {
            get {
                return ResourceManager.GetString("PanelCaptionAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PanelCaptionBackup {
            get {
                return ResourceManager.GetString("PanelCaptionBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PanelCaptionBlocks {
            get {
                return ResourceManager.GetString("PanelCaptionBlocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PanelCaptionProperties {
            get {
                return ResourceManager.GetString("PanelCaptionProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PlaceAdd {
            get {
                object obj = ResourceManager.GetObject("PlaceAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PlaceDelete {
            get {
                object obj = ResourceManager.GetObject("PlaceDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Play_elements {
            get {
                object obj = ResourceManager.GetObject("Play_elements", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Play_full {
            get {
                object obj = ResourceManager.GetObject("Play_full", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Caption {
            get {
                return ResourceManager.GetString("Property.Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Caption_Description {
            get {
                return ResourceManager.GetString("Property.Caption.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_CatalogName {
            get {
                return ResourceManager.GetString("Property.CatalogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_CatalogName_Description {
            get {
                return ResourceManager.GetString("Property.CatalogName.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_DefaultValue {
            get {
                return ResourceManager.GetString("Property.DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_DefaultValue_Description {
            get {
                return ResourceManager.GetString("Property.DefaultValue.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_EnumVariants {
            get {
                return ResourceManager.GetString("Property.EnumVariants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_EnumVariants_Description {
            get {
                return ResourceManager.GetString("Property.EnumVariants.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Name {
            get {
                return ResourceManager.GetString("Property.Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Name_Description {
            get {
                return ResourceManager.GetString("Property.Name.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Tooltip {
            get {
                return ResourceManager.GetString("Property.Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Tooltip_Description {
            get {
                return ResourceManager.GetString("Property.Tooltip.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Type {
            get {
                return ResourceManager.GetString("Property.Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Type_Description {
            get {
                return ResourceManager.GetString("Property.Type.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Value {
            get {
                return ResourceManager.GetString("Property.Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string Property_Value_Description {
            get {
                return ResourceManager.GetString("Property.Value.Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PropertyNameDuplicate {
            get {
                return ResourceManager.GetString("PropertyNameDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PropertyNameEmpty {
            get {
                return ResourceManager.GetString("PropertyNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PropertyNameInvalid {
            get {
                return ResourceManager.GetString("PropertyNameInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PropertyNamesWarning {
            get {
                return ResourceManager.GetString("PropertyNamesWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.String.
        /// </summary>
        internal static string PropertyTitle {
            get {
                return ResourceManager.GetString("PropertyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Redo {
            get {
                object obj = ResourceManager.GetObject("Redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Reload {
            get {
                object obj = ResourceManager.GetObject("Reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TopMost {
            get {
                object obj = ResourceManager.GetObject("TopMost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Undo {
            get {
                object obj = ResourceManager.GetObject("Undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
