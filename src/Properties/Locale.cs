/*
 * Picks user-interface text in Czech or English by reading the user-scoped LanguageCz flag from
 * the shared Settings.Default instance and returning the member of the same name from StringsCz or
 * StringsEn. Nothing is cached: each getter re-reads the flag on every access, so a change to
 * LanguageCz shows on the very next read. A string a caller already holds stays in the language it
 * was read in. English is returned whenever LanguageCz is false. LanguageEn is never read here, so
 * with the default values (LanguageEn True, LanguageCz False), and also with both flags false, the
 * result is English.
 */
namespace SmartProtocol4_0.Properties
{
    /// <summary>
    /// Every property follows one pattern, a conditional on Settings.Default.LanguageCz. Adding a
    /// string means adding one getter here plus a member of the same name and type on both
    /// StringsCz and StringsEn. If either side lacks the member, the getter does not compile.
    /// </summary>
    internal static class Locale
    {
        /// <summary>
        /// Example: with LanguageCz set to true this returns StringsCz.Btn_Connect. Once it is set
        /// back to false, the next read returns StringsEn.Btn_Connect, with no reload of this
        /// class.
        /// </summary>
        public static string Btn_Connect { get => Settings.Default.LanguageCz ? StringsCz.Btn_Connect : StringsEn.Btn_Connect; }
        public static string Btn_ExportExcel { get => Settings.Default.LanguageCz ? StringsCz.Btn_ExportExcel : StringsEn.Btn_ExportExcel; }
        public static string Btn_Fetch { get => Settings.Default.LanguageCz ? StringsCz.Btn_Fetch : StringsEn.Btn_Fetch; }
        public static string Btn_Fetching { get => Settings.Default.LanguageCz ? StringsCz.Btn_Fetching : StringsEn.Btn_Fetching; }
        public static string Btn_GenHTML { get => Settings.Default.LanguageCz ? StringsCz.Btn_GenHTML : StringsEn.Btn_GenHTML; }
        /// <summary>
        /// The public name Btn_GenPDF differs in case from the source members Btn_GenPdf that it
        /// reads. C# names are case-sensitive, so renaming either side has to keep this mapping
        /// exact.
        /// </summary>
        public static string Btn_GenPDF { get => Settings.Default.LanguageCz ? StringsCz.Btn_GenPdf : StringsEn.Btn_GenPdf; }
        public static string Btn_LoadXML { get => Settings.Default.LanguageCz ? StringsCz.Btn_LoadXML : StringsEn.Btn_LoadXML; }
        public static string Btn_Refresh { get => Settings.Default.LanguageCz ? StringsCz.Btn_Refresh : StringsEn.Btn_Refresh; }
        public static string Btn_RemoveAll { get => Settings.Default.LanguageCz ? StringsCz.Btn_RemoveAll : StringsEn.Btn_RemoveAll; }
        public static string Btn_RemovePair { get => Settings.Default.LanguageCz ? StringsCz.Btn_RemovePair : StringsEn.Btn_RemovePair; }
        public static string Btn_RemValue { get => Settings.Default.LanguageCz ? StringsCz.Btn_RemValue : StringsEn.Btn_RemValue; }
        public static string Btn_SaveXML{ get => Settings.Default.LanguageCz ? StringsCz.Btn_SaveXML : StringsEn.Btn_SaveXML; }
        public static string Lbl_Company{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Company : StringsEn.Lbl_Company; }
        public static string Lbl_Connectors{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Connectors : StringsEn.Lbl_Connectors; }
        public static string Lbl_Date{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Date : StringsEn.Lbl_Date; }
        public static string Lbl_From{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_From : StringsEn.Lbl_From; }
        public static string Lbl_Length{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Length : StringsEn.Lbl_Length; }
        public static string Lbl_Loss_Connector{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Loss_Connector : StringsEn.Lbl_Loss_Connector; }
        public static string Lbl_Loss_Passive{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Loss_Passive : StringsEn.Lbl_Loss_Passive; }
        public static string Lbl_Loss_Splice{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Loss_Splice : StringsEn.Lbl_Loss_Splice; }
        public static string Lbl_NoDev{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_NoDev : StringsEn.Lbl_NoDev; }
        public static string Lbl_Operator{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Operator : StringsEn.Lbl_Operator; }
        public static string Lbl_Passive{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Passive : StringsEn.Lbl_Passive; }
        public static string Lbl_PlsWait{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_PlsWait : StringsEn.Lbl_PlsWait; }
        public static string Lbl_Port{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Port : StringsEn.Lbl_Port; }
        public static string Lbl_Route{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Route : StringsEn.Lbl_Route; }
        public static string Lbl_Splices{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Splices : StringsEn.Lbl_Splices; }
        public static string Lbl_To{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_To : StringsEn.Lbl_To; }
        public static string Lbl_Trace{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Trace : StringsEn.Lbl_Trace; }
        public static string Lbl_Unsorted{ get => Settings.Default.LanguageCz ? StringsCz.Lbl_Unsorted : StringsEn.Lbl_Unsorted; }
        /// <summary>
        /// Section_ and Tab_ getters carry no extra logic. Like every getter here, they return
        /// whatever StringsCz or StringsEn holds, including null if the chosen member is null.
        /// </summary>
        public static string Section_Attn{ get => Settings.Default.LanguageCz ? StringsCz.Section_Attn : StringsEn.Section_Attn; }
        public static string Section_Data{ get => Settings.Default.LanguageCz ? StringsCz.Section_Data : StringsEn.Section_Data; }
        public static string Section_Report{ get => Settings.Default.LanguageCz ? StringsCz.Section_Report : StringsEn.Section_Report; }
        public static string Section_Save{ get => Settings.Default.LanguageCz ? StringsCz.Section_Save : StringsEn.Section_Save; }
        public static string Section_Serial{ get => Settings.Default.LanguageCz ? StringsCz.Section_Serial : StringsEn.Section_Serial; }
        public static string Tab_Basic{ get => Settings.Default.LanguageCz ? StringsCz.Tab_Basic : StringsEn.Tab_Basic; }
        public static string Tab_Detail{ get => Settings.Default.LanguageCz ? StringsCz.Tab_Detail : StringsEn.Tab_Detail; }
        public static string Tab_Notes{ get => Settings.Default.LanguageCz ? StringsCz.Tab_Notes : StringsEn.Tab_Notes; }
        public static string Tab_Route{ get => Settings.Default.LanguageCz ? StringsCz.Tab_Route : StringsEn.Tab_Route; }

        /// <summary>
        /// Settings.Default is a single instance wrapped by ApplicationSettingsBase.Synchronized.
        /// Reads of LanguageCz from these getters therefore go through that one shared,
        /// synchronized object from any thread.
        /// </summary>
        public static string Menu_Autoconnect { get => Settings.Default.LanguageCz ? StringsCz.Menu_Autoconnect : StringsEn.Menu_Autoconnect; }
        public static string Menu_File { get => Settings.Default.LanguageCz ? StringsCz.Menu_File : StringsEn.Menu_File; }
        public static string Menu_Language{ get => Settings.Default.LanguageCz ? StringsCz.Menu_Language : StringsEn.Menu_Language; }
        public static string Menu_Quit{ get => Settings.Default.LanguageCz ? StringsCz.Menu_Quit : StringsEn.Menu_Quit; }
        public static string Menu_Settings{ get => Settings.Default.LanguageCz ? StringsCz.Menu_Settings : StringsEn.Menu_Settings; }
        public static string Menu_Help{ get => Settings.Default.LanguageCz ? StringsCz.Menu_Help : StringsEn.Menu_Help; }
        public static string Menu_Guide{ get => Settings.Default.LanguageCz ? StringsCz.Menu_Guide : StringsEn.Menu_Guide; }
        public static string Menu_About{ get => Settings.Default.LanguageCz ? StringsCz.Menu_About : StringsEn.Menu_About; }
        /// <summary>
        /// Menu_ManualImport only supplies text. It neither reads nor changes the ManualImport
        /// setting, which is a separate flag in Settings.
        /// </summary>
        public static string Menu_ManualImport{ get => Settings.Default.LanguageCz ? StringsCz.Menu_ManualImport : StringsEn.Menu_ManualImport; }

        /// <summary>
        /// Example: with LanguageCz false, Col_Wavelength returns StringsEn.Col_Wavelength. Because
        /// LanguageEn is never consulted, setting LanguageEn to false on its own does not switch
        /// this to Czech.
        /// </summary>
        public static string Col_Cable { get => Settings.Default.LanguageCz ? StringsCz.Col_Cable : StringsEn.Col_Cable; }
        public static string Col_Fiber { get => Settings.Default.LanguageCz ? StringsCz.Col_Fiber : StringsEn.Col_Fiber; }
        public static string Col_Wavelength { get => Settings.Default.LanguageCz ? StringsCz.Col_Wavelength : StringsEn.Col_Wavelength; }
        public static string Col_Value { get => Settings.Default.LanguageCz ? StringsCz.Col_Value : StringsEn.Col_Value; }

        /// <summary>
        /// Mes_ getters return the whole text as stored, with no formatting or arguments applied
        /// here.
        /// </summary>
        public static string Mes_PairAtoB { get => Settings.Default.LanguageCz ? StringsCz.Mes_PairAtoB : StringsEn.Mes_PairAtoB; }
        public static string Mes_PairBtoA { get => Settings.Default.LanguageCz ? StringsCz.Mes_PairBtoA : StringsEn.Mes_PairBtoA; }
        public static string Mes_PairWave { get => Settings.Default.LanguageCz ? StringsCz.Mes_PairWave : StringsEn.Mes_PairWave; }
        public static string Mes_PairExists { get => Settings.Default.LanguageCz ? StringsCz.Mes_PairExists : StringsEn.Mes_PairExists; }
        public static string Mes_NoItem { get => Settings.Default.LanguageCz ? StringsCz.Mes_NoItem : StringsEn.Mes_NoItem; }
        public static string Mes_NoSerial { get => Settings.Default.LanguageCz ? StringsCz.Mes_NoSerial : StringsEn.Mes_NoSerial; }
        public static string Mes_ConAck { get => Settings.Default.LanguageCz ? StringsCz.Mes_ConAck : StringsEn.Mes_ConAck; }
        public static string Mes_NoData { get => Settings.Default.LanguageCz ? StringsCz.Mes_NoData : StringsEn.Mes_NoData; }
        public static string Mes_FetchError { get => Settings.Default.LanguageCz ? StringsCz.Mes_FetchError : StringsEn.Mes_FetchError; }
        public static string Mes_AllPaired { get => Settings.Default.LanguageCz ? StringsCz.Mes_AllPaired : StringsEn.Mes_AllPaired; }
        public static string Mes_Upload { get => Settings.Default.LanguageCz ? StringsCz.Mes_Upload : StringsEn.Mes_Upload; }

        /// <summary>
        /// Html_ strings are resolved at the moment they are read, so text built from them takes
        /// the language in force at that moment. Switching LanguageCz afterwards does not alter
        /// text already produced.
        /// </summary>
        public static string Html_MeasuredData { get => Settings.Default.LanguageCz ? StringsCz.Html_MeasuredData : StringsEn.Html_MeasuredData; }
        public static string Html_MeasuredBy { get => Settings.Default.LanguageCz ? StringsCz.Html_MeasuredBy : StringsEn.Html_MeasuredBy; }
        public static string Html_MeasurementDevice { get => Settings.Default.LanguageCz ? StringsCz.Html_MeasurementDevice : StringsEn.Html_MeasurementDevice; }
        /// <summary>
        /// Html_Length is a separate key from Lbl_Length, even though both relate to length. Both
        /// must exist in StringsCz and StringsEn, and changing one leaves the other as it was.
        /// </summary>
        public static string Html_Length { get => Settings.Default.LanguageCz ? StringsCz.Html_Length : StringsEn.Html_Length; }
        public static string Html_SpliceLoss { get => Settings.Default.LanguageCz ? StringsCz.Html_SpliceLoss : StringsEn.Html_SpliceLoss; }
        public static string Html_ConnectorLoss { get => Settings.Default.LanguageCz ? StringsCz.Html_ConnectorLoss : StringsEn.Html_ConnectorLoss; }
        public static string Html_PassiveLoss { get => Settings.Default.LanguageCz ? StringsCz.Html_PassiveLoss : StringsEn.Html_PassiveLoss; }
        public static string Html_Wavelength { get => Settings.Default.LanguageCz ? StringsCz.Html_Wavelength : StringsEn.Html_Wavelength; }
        public static string Html_FiberAttn { get => Settings.Default.LanguageCz ? StringsCz.Html_FiberAttn : StringsEn.Html_FiberAttn; }
        public static string Html_MeasuredLoss { get => Settings.Default.LanguageCz ? StringsCz.Html_MeasuredLoss : StringsEn.Html_MeasuredLoss; }
    }
}
