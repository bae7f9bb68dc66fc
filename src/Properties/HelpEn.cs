/*
 * Holds the English help pages as string constants, each built at compile time from Head, a
 * heading and its body text, plus the six-line caption list _topics. Each constant has a Czech
 * counterpart of the same name in HelpCz, declared in the same order, and the pages describe the
 * same steps sentence for sentence. An edit to one language therefore needs the matching edit in
 * the other.
 */
namespace SmartProtocol4_0.Properties
{
    /// <summary>
    /// English help pages, one HTML page per topic, and the topic captions, one a line.
    /// </summary>
    static class HelpEn
    {
        /// <summary>
        /// This is the same prefix as in HelpCz. It opens the head and the body and sets the font,
        /// so every page has to close with &lt;/body&gt;&lt;/html&gt; itself.
        /// </summary>
        const string Head = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body style=\"font-family: sans-serif;\">";

        /// <summary>
        /// One caption per page, joined with '\n' in the order of the pages below. The tests count
        /// six lines here.
        /// </summary>
        public const string _topics = "Connect to device\nFetch data\nOrganize readings\nSave and export\nMenus\nKeyboard shortcuts";

        public const string _ConnectToDevice = Head
            + "<h2>Connect to device</h2>"
            + "<p>Plug the loss meter into a serial port of the computer and choose that port in the list at the top of the window. Refresh reads the list of ports again.</p>"
            + "<p>Connect asks the meter for its name (19200 baud, 8 data bits, no parity, one stop bit). The name shows beside the button; when the meter does not answer within 5 seconds, it shows that no device was found.</p>"
            + "<p>With Settings &gt; Auto connect checked, the program connects by itself when it starts and whenever another port is chosen.</p></body></html>";

        /// <summary>
        /// The five-second end of transfer, and the rule that an empty fetch keeps the Unsorted
        /// list, are stated here only as text. Check them against the fetch code before changing
        /// the wording.
        /// </summary>
        public const string _GetDataDevice = Head
            + "<h2>Fetch data</h2>"
            + "<p>Fetch all data asks the meter to upload its readings: cable, fiber, wavelength and loss, one reading a line. The transfer ends after 5 seconds without data, and the readings replace the Unsorted list. A fetch that brings no readings leaves the list as it was.</p>"
            + "<p>With Settings &gt; Manual import checked, the program waits until you start the upload on the meter; press OK in the message when the upload has ended.</p></body></html>";

        /// <summary>
        /// The buttons show the captions Clear and Clear pair, while this page names them Remove
        /// one, Remove pair and Remove all, so both names appear side by side.
        /// </summary>
        public const string _OrganizeValues = Head
            + "<h2>Organize readings</h2>"
            + "<p>Each fiber is measured from both ends of the route. Select a reading in the Unsorted list:</p><ul>"
            + "<li>To side A (key A) starts a new pair with it. With a side B row selected, it fills that pair's empty side A instead.</li>"
            + "<li>To side B (key B) puts it on side B of the pair selected on side A or, with none selected, of the first pair at the same wavelength whose side B is empty.</li></ul>"
            + "<p>Both readings of a pair must have the same wavelength.</p>"
            + "<p>The three buttons below them take readings back to the Unsorted list: Remove one (the first Clear, or the Delete key in the side A or side B list) the selected reading, and a pair with both sides empty disappears; Remove pair (Clear pair) both readings of the selected pair; Remove all (the last Clear) every reading.</p></body></html>";

        /// <summary>
        /// The budget in the last paragraph is compared with the average of a pair's present
        /// readings at each wavelength. One wavelength over the budget gives FAIL for the whole
        /// fibre, as ResultValidatorTests shows.
        /// </summary>
        public const string _ExportData = Head
            + "<h2>Save and export</h2><ul>"
            + "<li>Export XML saves the whole report: the header fields, the unsorted readings and the pairs. Import XML loads it back.</li>"
            + "<li>Export Excel writes the pairs into an .xls workbook, side A in the first four columns and side B in the next four.</li>"
            + "<li>Report as HTML writes the report: the header, the fiber attenuation at each wavelength and a table of the pairs with the average of both ends.</li></ul>"
            + "<p>A fiber gets PASS when its loss at every wavelength is within the budget: length in km &times; fiber attenuation + splices &times; loss per splice + connectors &times; loss per connector + passive elements &times; loss per element. Otherwise it gets FAIL.</p></body></html>";

        /// <summary>
        /// Reports switching language at once is what HtmlBuilderTests relies on when it
        /// regenerates a report after setting LanguageCz.
        /// </summary>
        public const string _Menus = Head
            + "<h2>Menus</h2>"
            + "<p>Settings:</p><ul>"
            + "<li>Auto connect: connect when the program starts and whenever another port is chosen.</li>"
            + "<li>Manual import: wait for the upload started on the meter until you press OK.</li>"
            + "<li>Language: English or Czech. The whole interface changes after a restart; reports and messages change at once.</li>"
            + "<li>Exit: closes the program.</li></ul>"
            + "<p>Help: Guide opens this window, About shows the version.</p></body></html>";

        /// <summary>
        /// Lists the same three keys that the organize page names for To side A, To side B and
        /// removing a reading.
        /// </summary>
        public const string _KeyboardShorts = Head
            + "<h2>Keyboard shortcuts</h2><ul>"
            + "<li>A in the Unsorted list: to side A.</li>"
            + "<li>B in the Unsorted list: to side B.</li>"
            + "<li>Delete in the side A or side B list: remove the selected reading.</li></ul></body></html>";
    }
}
