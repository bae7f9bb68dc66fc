/*
 * Holds the Czech help as compile-time string constants. Each page is the shared Head, then a
 * heading, then its paragraphs or list, then the closing body and html tags. _topics lists the
 * page captions in the same order as the pages are declared. HelpEn has a page under each of the
 * same names, so the two languages line up constant for constant. Characters that would be read as
 * markup, and signs like the multiplication sign, are written as HTML entities such as &gt; and
 * &times;.
 */
namespace SmartProtocol4_0.Properties
{
    /// <summary>
    /// Czech help pages, one HTML page per topic, and the topic captions, one a line.
    /// </summary>
    static class HelpCz
    {
        /// <summary>
        /// This must stay const, because the pages below concatenate it inside const initialisers,
        /// which a static readonly field could not be used in. It declares UTF-8 so the Czech
        /// diacritics show correctly.
        /// </summary>
        const string Head = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body style=\"font-family: sans-serif;\">";

        /// <summary>
        /// The captions are separated by '\n', and the tests expect exactly six lines in each
        /// language. A new page therefore needs a caption here and in HelpEn, and no caption may
        /// contain a line break.
        /// </summary>
        public const string _topics = "Připojení přístroje\nNačtení dat\nTřídění měření\nUložení a export\nNabídky\nKlávesové zkratky";

        /// <summary>
        /// The port settings and the five-second wait are only plain text here. Nothing in this
        /// class reads them, so they have to be kept in line with the serial code by hand, in both
        /// languages.
        /// </summary>
        public const string _ConnectToDevice = Head
            + "<h2>Připojení přístroje</h2>"
            + "<p>Připojte měřič útlumu k sériovému portu počítače a vyberte tento port v seznamu nahoře v okně. Obnovit načte seznam portů znovu.</p>"
            + "<p>Připojit se zeptá přístroje na jeho název (19200 Bd, 8 datových bitů, bez parity, jeden stop bit). Název se ukáže vedle tlačítka; když přístroj do 5 sekund neodpoví, ukáže se, že přístroj nebyl nalezen.</p>"
            + "<p>Je-li zaškrtnuto Nastavení &gt; Automatické připojení, program se připojí sám při spuštění a při každém výběru jiného portu.</p></body></html>";

        public const string _GetDataDevice = Head
            + "<h2>Načtení dat</h2>"
            + "<p>Načíst všechna data požádá přístroj o odeslání měření: kabel, vlákno, vlnová délka a útlum, jedno měření na řádek. Přenos skončí po 5 sekundách bez dat a měření nahradí seznam Neseřazené. Když načtení nepřinese žádná měření, seznam zůstane, jak byl.</p>"
            + "<p>Je-li zaškrtnuto Nastavení &gt; Ruční import, program čeká, až odesílání spustíte na přístroji; po jeho skončení stiskněte OK ve zprávě.</p></body></html>";

        public const string _OrganizeValues = Head
            + "<h2>Třídění měření</h2>"
            + "<p>Každé vlákno se měří z obou konců trasy. Vyberte měření v seznamu Neseřazené:</p><ul>"
            + "<li>To side A (klávesa A) s ním založí nový pár. Je-li vybrán řádek strany B, doplní místo toho prázdnou stranu A tohoto páru.</li>"
            + "<li>To side B (klávesa B) je vloží na stranu B páru vybraného na straně A, a když žádný vybrán není, prvního páru se stejnou vlnovou délkou a prázdnou stranou B.</li></ul>"
            + "<p>Obě měření páru musí mít stejnou vlnovou délku.</p>"
            + "<p>Tři tlačítka pod nimi vracejí měření do seznamu Neseřazené: první Vymazat (nebo klávesa Delete v seznamu strany A či B) vybrané měření, a pár s oběma stranami prázdnými zmizí; Vymazat pár obě měření vybraného páru; poslední Vymazat všechna měření.</p></body></html>";

        /// <summary>
        /// The PASS rule here is the budget that ResultValidatorTests checks. For 2 km at 0.5 dB/km
        /// with 2 × 0.25, 2 × 0.5 and 1 × 0.75, it gives 1 + 0.5 + 1 + 0.75 = 3.25 dB.
        /// </summary>
        public const string _ExportData = Head
            + "<h2>Uložení a export</h2><ul>"
            + "<li>Exportovat XML uloží celý protokol: údaje hlavičky, neseřazená měření a páry. Importovat XML jej načte zpět.</li>"
            + "<li>Export do Excelu zapíše páry do sešitu .xls, stranu A do prvních čtyř sloupců a stranu B do dalších čtyř.</li>"
            + "<li>Protokol jako HTML zapíše protokol: hlavičku, útlum vlákna na každé vlnové délce a tabulku párů s průměrem obou konců.</li></ul>"
            + "<p>Vlákno dostane PASS, když je jeho útlum na každé vlnové délce v rozpočtu: délka v km &times; útlum vlákna + sváry &times; útlum svárů + konektory &times; útlum konektorů + pasivní prvky &times; útlum prvku. Jinak dostane FAIL.</p></body></html>";

        public const string _Menus = Head
            + "<h2>Nabídky</h2>"
            + "<p>Nastavení:</p><ul>"
            + "<li>Automatické připojení: připojit se při spuštění programu a při každém výběru jiného portu.</li>"
            + "<li>Ruční import: čekat na odesílání spuštěné na přístroji, dokud nestisknete OK.</li>"
            + "<li>Jazyk: angličtina nebo čeština. Celé rozhraní se změní po restartu; protokoly a zprávy hned.</li>"
            + "<li>Konec: ukončí program.</li></ul>"
            + "<p>Nápověda: Návod otevře toto okno, O aplikaci ukáže verzi.</p></body></html>";

        public const string _KeyboardShorts = Head
            + "<h2>Klávesové zkratky</h2><ul>"
            + "<li>A v seznamu Neseřazené: na stranu A.</li>"
            + "<li>B v seznamu Neseřazené: na stranu B.</li>"
            + "<li>Delete v seznamu strany A či B: odebrat vybrané měření.</li></ul></body></html>";
    }
}
