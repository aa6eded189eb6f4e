/*
 * Fills the position-marking and evaluation drop-downs, reopens the repertoire remembered in the
 * settings if its file still exists, then refreshes the renderer, the xboard engine, the language
 * and the background colours. The culture setting decides which marking labels are shown and which
 * language menu item is checked. Dispose releases the components, the engine and the sound engine.
 */
using System.Windows.Forms;
using ChessPositionTrainer.Sound;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
    public partial class ChessPositionTrainerConsole {
        private void Init()
        {
            // init position marking combobox
            cboPositionMarking.Items.Clear();

            // Every culture other than German gets the English labels; both lists hold six entries
            // in the same order, beginning with an empty one.
            if (_boIni.Culture != ChessPositionTrainer.Utilities.enmCulture.German)
            {
                cboPositionMarking.Items.AddRange(new object[] {
                    "",
                    "not complete yet",
                    "criticial line",
                    "unclear",
                    "missed candidate move",
                    "new position"});
            }
            else
            {
                cboPositionMarking.Items.AddRange(new object[] {
                    "",
                    "nicht vollständig",
                    "kritische Variante",
                    "unklar",
                    "Kandidatenzug verpasst",
                    "neue Stellung"});
            }

            // init position evaluation combobox
            cboPositionEvaluation.Items.Clear();
            // The same evaluation list is used in every culture, with an empty first entry.
            cboPositionEvaluation.Items.AddRange(new object[] {
                    "",
                    "²",
                    "±",
                    "+-",
                    "=",
                    "³",
                    "µ",
                    "-+",
                    "÷",
                    "©",
                    "ƒ",
                    "‡",
                    "‰",
                    "‚",
                    "„",
                    "†"});

            // load repertoire file
            _strRepertoireFile = _boIni.LastRepertoire;

            // An empty setting means no repertoire was remembered, so nothing is loaded.
            if (_strRepertoireFile != string.Empty)
            {
                if (System.IO.File.Exists(_strRepertoireFile) == true)
                {
                    // remember that repertoire was loaded
                    _bRepertoireLoaded = true;

                    // load repertoire
                    if (_bLoadingApplication == true) { SplashScreen.SetStatus(GetLocalization("Splah.LoadingLastRepertoire")); }

                    LoadRepertoire();
                }
                else
                {
                    // A remembered path whose file is gone is cleared, and _bRepertoireLoaded is
                    // not set.
                    _strRepertoireFile = string.Empty;
                }
            }

            // update renderer
            UpdateRenderer();

            // update xboard engine
            UpdateXboardEngine();

            // update localization
            menuMainExtraLanguageEnglish.Checked = (_boIni.Culture == enmCulture.English);
            menuMainExtraLanguageGerman.Checked = (_boIni.Culture == enmCulture.German);
            // Localize runs after both language check marks are set from the same culture value.
            Localize();

            // update background colors
            UpdateBackGroundColors();
        }

        protected override void Dispose(bool disposing)
        {
            // The owned objects are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (XboardEngine != null)
                {
                    XboardEngine.Dispose();
                }

                // The sound engine is freed on every disposing call, with no null check.
                SoundEngine.Free();
            }
            base.Dispose(disposing);
        }
    }
}
