/*
 * Keeps the program's settings as a DataSet stored in two files: an XML schema file, whose path
 * comes from the data path, and an XML data file written without schema. SaveIniDTS defines the
 * table layout and writes the schema, and CreateNewIniTable calls it and then writes a data file
 * with no rows. GetIni, NewIni and SaveIni share one cached DataSet, which the first of them to
 * run loads from disk; after that the cache is reused for the life of the instance. Callers get an
 * Ini wrapping a row of that cache and pass it back to SaveIni, which merges it and rewrites the
 * data file.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;

namespace ChessPositionTrainer
{
    /// <summary>
    /// Each instance is bound to one pair of file paths. The schema file must exist before GetIni,
    /// NewIni or SaveIni runs, because each of them reads it before it touches any data.
    /// </summary>
    public class IniManager:BusinessObject
    {
        /// <summary>
        /// Path of the XML data file. It stays empty after the parameterless constructor until
        /// CreateNewIniTable sets it.
        /// </summary>
        private String _strIniTable = String.Empty;
        /// <summary>
        /// Path of the schema file, made from the data path by replacing its last four characters
        /// with ".xsi".
        /// </summary>
        private String _strIniXSD = String.Empty;
        /// <summary>
        /// Cached settings DataSet shared by GetIni, NewIni and SaveIni. Rows added by NewIni stay
        /// here until SaveIni writes them to disk.
        /// </summary>
        private DataSet _dsIni = new DataSet();
        /// <summary>
        /// True while _dsIni has not yet been loaded from disk. Only the constructors set it to
        /// true, so once a load has run, this instance does not see later changes to the files on
        /// disk.
        /// </summary>
        private Boolean _bLoadIni = true;

        public IniManager(String strIniTable)
        {
            _strIniTable = strIniTable;
            // The last four characters are taken to be the dot and extension, so "cpt.xml" gives
            // "cpt.xsi". A path shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException, and a null path throws NullReferenceException.
            _strIniXSD = strIniTable.Substring(0, strIniTable.Length - 4) + ".xsi";
            _bLoadIni = true;
        }

        /// <summary>
        /// Leaves both paths empty, so CreateNewIniTable must run before any load or save. With
        /// empty paths, SaveIniDTS and the schema readers fail.
        /// </summary>
        public IniManager()
        {
            _strIniTable = String.Empty;
            _strIniXSD = String.Empty;
            _bLoadIni = true;
        }


        /// <summary>
        /// Writes the schema first and then an XML file that holds no rows. The XML goes to the
        /// path as passed in, and _strIniTable is set to that same path. For "cpt.xml", the data
        /// is written to cpt.xml, and later loads and saves use cpt.xml as well.
        /// </summary>
        public void CreateNewIniTable(String strIniTable)
        {
            DataSet dsIni = new DataSet();
            // Only the paths change here. _dsIni and _bLoadIni keep their state, so data already
            // cached by an earlier load is not replaced by the new empty file.
            _strIniTable = strIniTable;
            // Same derivation as in the constructor. It has to come before SaveIniDTS, which
            // writes to _strIniXSD.
            _strIniXSD = strIniTable.Substring(0, strIniTable.Length - 4) + ".xsi";

            SaveIniDTS();
            // Reading the schema that was just written gives dsIni the schema's DataSet name and
            // the empty Ini table. The data file written below then matches what GetIni and
            // SaveIni later read against that schema.
            dsIni.ReadXmlSchema(_strIniXSD);

            ReaderWriterLock rwl = new ReaderWriterLock();
            rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
            // IgnoreSchema keeps the column types out of the data file. They come back only from
            // the .xsi file, which is why every load reads the schema before the data.
            dsIni.WriteXml(strIniTable, XmlWriteMode.IgnoreSchema);
            rwl.ReleaseWriterLock();
        }

        /// <summary>
        /// Builds the settings table definition in memory and writes only its schema to _strIniXSD;
        /// no data file is touched. The column names and types set here are the ones later loads
        /// apply to the untyped XML. Renaming a column here breaks its match with the element name
        /// under which older files store that value, and changing a type changes how the stored
        /// text is parsed.
        /// </summary>
        public void SaveIniDTS()
        {
            DataSet dsIni = new DataSet();
            // "Inis" becomes the root element name in the schema and in data files written from
            // it.
            dsIni.DataSetName = "Inis";

            DataTable dtIni = new DataTable("Ini");
            // IniGUID is added first, so it is column 0, which NewIni relies on when it sets
            // drNewVariation[0]. It is also the key that SaveIni's Merge uses to match rows.
            DataColumn dcIniGUID = dtIni.Columns.Add("IniGUID", typeof(Guid));
            dtIni.PrimaryKey = new DataColumn[] { dcIniGUID };
            // The remaining columns are only declared here and are attached by the Add calls
            // below. A column that is declared but not added would not appear in the schema.
            DataColumn dcWatchFile = new DataColumn("WatchFile", typeof(String));
            DataColumn dcBackUpFile = new DataColumn("BackUpFile", typeof(String));
            DataColumn dcPlayerName = new DataColumn("PlayerName", typeof(String));
            DataColumn dcMoveHighlighting = new DataColumn("MoveHighlighting", typeof(int));
            DataColumn dcTrainingWaitTime = new DataColumn("TrainingWaitTime", typeof(int));
            DataColumn dcLayoutCheckPGNgame = new DataColumn("LayoutCheckPGNgame", typeof(String));
            DataColumn dcLayoutTraining = new DataColumn("LayoutTraining", typeof(String));
            DataColumn dcLayoutInput = new DataColumn("LayoutInput", typeof(String));
            DataColumn dcSandbarInput = new DataColumn("SandbarInput", typeof(String));
            DataColumn dcSandbarNovelty = new DataColumn("SandbarNovelty", typeof(String));
            DataColumn dcSandbarTraining = new DataColumn("SandbarTraining", typeof(String));
            DataColumn dcLayoutNoColorForSubRepertoireTabs = new DataColumn("LayoutNoColorForSubRepertoireTabs", typeof(Boolean));
            DataColumn dcGameFolder = new DataColumn("GameFolder", typeof(String));
            DataColumn dcRepertoireFolder = new DataColumn("RepertoireFolder", typeof(String));
            DataColumn dcLastRepertoire = new DataColumn("LastRepertoire", typeof(String));
            DataColumn dcTrainingSelectionType = new DataColumn("TrainingSelectionType", typeof(int));
            DataColumn dcTrainingQueryType = new DataColumn("TrainingQueryType", typeof(int));
            DataColumn dcTrainingNumberOfCorrectRuns = new DataColumn("TrainingNumberOfCorrectRuns", typeof(int));
            DataColumn dcRenderer = new DataColumn("Renderer", typeof(int));
            DataColumn dcCandidateMoveListFontName = new DataColumn("CandidateMoveListFontName", typeof(String));
            DataColumn dcCandidateMoveListFontSize = new DataColumn("CandidateMoveListFontSize", typeof(Int64));
            DataColumn dcCandidateMoveListFontStyle = new DataColumn("CandidateMoveListFontStyle", typeof(int));
            DataColumn dcPopupWindowsBackgroundColor = new DataColumn("PopupWindowsBackgroundColor", typeof(int));
            DataColumn dcImportNumberOfMoves = new DataColumn("ImportNumberOfMoves", typeof(int));
            DataColumn dcImportSkipVariations = new DataColumn("ImportSkipVariations", typeof(Boolean));
            DataColumn dcImportUseGameResults = new DataColumn("ImportUseGameResults", typeof(Boolean));
            DataColumn dcImportAddNewMoves = new DataColumn("ImportAddNewMoves", typeof(int));
            DataColumn dcImportAddNewPosition = new DataColumn("ImportAddNewPosition", typeof(Boolean));
            DataColumn dcImportUpdateComputerAssessment = new DataColumn("ImportUpdateComputerAssessment", typeof(Boolean));
            DataColumn dcImportUpdateNotatorAssessment = new DataColumn("ImportUpdateNotatorAssessment", typeof(Boolean));
            DataColumn dcImportPointOfView = new DataColumn("ImportPointOfView", typeof(int));
            DataColumn dcImportCommentsAsMoveComments = new DataColumn("ImportCommentsAsMoveComments", typeof(Boolean));
            DataColumn dcImportAppendComments = new DataColumn("ImportAppendComments", typeof(Boolean));
            DataColumn dcExportType = new DataColumn("ExportType", typeof(int));
            DataColumn dcExportMoveNumber = new DataColumn("ExportMoveNumber", typeof(int));
            DataColumn dcExportExcludeMoveComments = new DataColumn("ExportExcludeMoveComments", typeof(Boolean));
            DataColumn dcExportExcludeMoveAssessments = new DataColumn("ExportExcludeMoveAssessments", typeof(Boolean));
            DataColumn dcExportExcludePositionComments = new DataColumn("ExportExcludePositionComments", typeof(Boolean));
            DataColumn dcExportExcludePositionAssessments = new DataColumn("ExportExcludePositionAssessments", typeof(Boolean));
            DataColumn dcExportEpdOnlyLeavesNodes = new DataColumn("ExportEpdOnlyLeavesNodes", typeof(Boolean));
            DataColumn dcChessboardWhiteSquareColor = new DataColumn("ChessboardWhiteSquareColor", typeof(int));
            DataColumn dcChessBoardBlackSquareColor = new DataColumn("ChessBoardBlackSquareColor", typeof(int));
            DataColumn dcChessBoardPieceSetType = new DataColumn("ChessBoardPieceSetType", typeof(int));
            DataColumn dcExplicitSaving = new DataColumn("ExplicitSaving", typeof(Boolean));
            DataColumn dcUpdateCheckMode = new DataColumn("UpdateCheckMode", typeof(int));
            DataColumn dcUpdateCheckInterval = new DataColumn("UpdateCheckInterval", typeof(int));
            DataColumn dcLastUpdateDateCheck = new DataColumn("LastUpdateDateCheck", typeof(DateTime));
            DataColumn dcNoCheckForBetaVersion = new DataColumn("NoCheckForBetaVersion", typeof(Boolean));
            DataColumn dcNoBoardSounds = new DataColumn("NoBoardSounds", typeof(Boolean));
            DataColumn dcNoTrainingSounds = new DataColumn("NoTrainingSounds", typeof(Boolean));
            DataColumn dcHighlightCandidateMoveGoodColor = new DataColumn("HighlightCandidateMoveGoodColor", typeof(int));
            DataColumn dcHighlightCandidateMoveBadColor = new DataColumn("HighlightCandidateMoveBadColor", typeof(int));
            DataColumn dcHighlightCandidateMoveDubiosColor = new DataColumn("HighlightCandidateMoveDubiosColor", typeof(int));
            DataColumn dcHighlightCandidateMoveInterestingColor = new DataColumn("HighlightCandidateMoveInterestingColor", typeof(int));
            DataColumn dcHighlightCandidateMoveStandardColor = new DataColumn("HighlightCandidateMoveStandardColor", typeof(int));
            DataColumn dcHighlightCandidateMoveNotFirstRankedColor = new DataColumn("HighlightCandidateMoveNotFirstRankedColor", typeof(int));
            DataColumn dcHighlightLastMove = new DataColumn("HighlightLastMove", typeof(Boolean));
            DataColumn dcHighlightLastMoveColor = new DataColumn("HighlightLastMoveColor", typeof(int));
            DataColumn dcHighlightingBoxBorderWidth = new DataColumn("HighlightingBoxBorderWidth", typeof(int));
            DataColumn dcHighlightBasedOnMoveEvaluation = new DataColumn("HighlightBasedOnMoveEvaluation", typeof(Boolean));
            DataColumn dcHighlightCorrectPieceColor = new DataColumn("HighlightCorrectPieceColor", typeof(int));
            DataColumn dcArrowWidthStandard = new DataColumn("ArrowWidthStandard", typeof(int));
            DataColumn dcArrowWidthNotFirstRanked = new DataColumn("ArrowWidthNotFirstRanked", typeof(int));
            DataColumn dcArrowWidthGood = new DataColumn("ArrowWidthGood", typeof(int));
            DataColumn dcArrowWidthInteresting = new DataColumn("ArrowWidthInteresting", typeof(int));
            DataColumn dcArrowWidthDubios = new DataColumn("ArrowWidthDubios", typeof(int));
            DataColumn dcArrowWidthBad = new DataColumn("ArrowWidthBad", typeof(int));
            DataColumn dcTrainingPlayWholeLine = new DataColumn("TrainingPlayWholeLine", typeof(Boolean));
            DataColumn dcTrainingPlayNumberOfMoves = new DataColumn("TrainingPlayNumberOfMoves", typeof(int));
            DataColumn dcTrainingWaitForSpaceAfterLastMoveOfLine = new DataColumn("TrainingWaitForSpaceAfterLastMoveOfLine", typeof(Boolean));
            DataColumn dcTrainingShowPositionLabelAfterLastMoveOfLine = new DataColumn("TrainingShowPositionLabelAfterLastMoveOfLine", typeof(Boolean));
            DataColumn dcTrainingShowPositionCommentAfterLastMoveOfLine = new DataColumn("TrainingShowPositionCommentAfterLastMoveOfLine", typeof(Boolean));
            DataColumn dcTrainingShowMoveList = new DataColumn("TrainingShowMoveList", typeof(Boolean));
            DataColumn dcTrainingWaitForSpaceAfterWrongMove = new DataColumn("TrainingWaitForSpaceAfterWrongMove", typeof(Boolean));
            DataColumn dcTrainingShowCorrectMove = new DataColumn("TrainingShowCorrectMove", typeof(Boolean));
            DataColumn dcTrainingMaxNumberOfWrongMoves = new DataColumn("TrainingMaxNumberOfWrongMoves", typeof(int));
            DataColumn dcTrainingHighlightCorrectPiece = new DataColumn("TrainingHighlightCorrectPiece", typeof(Boolean));
            DataColumn dcTrainingStartFromStartPositionAfterWrongMove = new DataColumn("TrainingStartFromStartPositionAfterWrongMove", typeof(Boolean));
            DataColumn dcTrainingShowPositionLabelAfterWrongMove = new DataColumn("TrainingShowPositionLabelAfterWrongMove", typeof(Boolean));
            DataColumn dcTrainingShowPositionCommentAfterWrongMove = new DataColumn("TrainingShowPositionCommentAfterWrongMove", typeof(Boolean));
            DataColumn dcTrainingWrongMovePenalty = new DataColumn("TrainingWrongMovePenalty", typeof(int));
            DataColumn dcTrainingSecondsForEachMove = new DataColumn("TrainingSecondsForEachMove", typeof(int));
            DataColumn dcTrainingActivateTimer = new DataColumn("TrainingActivateTimer", typeof(Boolean));
            DataColumn dcTrainingShowPositionLabelAlways = new DataColumn("TrainingShowPositionLabelAlways", typeof(Boolean));
            DataColumn dcTrainingShowPositionCommentAlways = new DataColumn("TrainingShowPositionCommentAlways", typeof(Boolean));
            DataColumn dcTrainingAcceptOnlyFirstRankedMove = new DataColumn("TrainingAcceptOnlyFirstRankedMove", typeof(Boolean));
            DataColumn dcTrainingShowMovesPerSecond = new DataColumn("TrainingShowMovesPerSecond", typeof(Boolean));
            DataColumn dcTrainingCheckAllSubRepertoires = new DataColumn("TrainingCheckAllSubRepertoires", typeof(Boolean));
            DataColumn dcXboardEnginePath = new DataColumn("XboardEnginePath", typeof(String));
            DataColumn dcRunXboardEngineAnalysis = new DataColumn("RunXboardEngineAnalysis", typeof(Boolean));
            DataColumn dcRunXboardEngineAnalysisRawOutput = new DataColumn("RunXboardEngineAnalysisRawOutput", typeof(Boolean));
            DataColumn dcRunXboardEngineAnalysisSorting = new DataColumn("RunXboardEngineAnalysisSorting", typeof(Boolean));
            DataColumn dcWindowWidth = new DataColumn("WindowWidth", typeof(int));
            DataColumn dcWindowHeight = new DataColumn("WindowHeight", typeof(int));
            DataColumn dcWindowStartPositionMainX = new DataColumn("WindowStartPositionMainX", typeof(int));
            DataColumn dcWindowStartPositionMainY = new DataColumn("WindowStartPositionMainY", typeof(int));
            DataColumn dcWindowStartPositionNoveltyX = new DataColumn("WindowStartPositionNoveltyX", typeof(int));
            DataColumn dcWindowStartPositionNoveltyY = new DataColumn("WindowStartPositionNoveltyY", typeof(int));
            DataColumn dcCulture = new DataColumn("Culture", typeof(int));
            DataColumn dcBoardBorderColor = new DataColumn("BoardBorderColor", typeof(int));
            DataColumn dcHideRankFileNames = new DataColumn("HideRankFileNames", typeof(Boolean));
            DataColumn dcDgtSupport = new DataColumn("DgtSupport", typeof(Boolean));

            // The Add order sets the column order in the schema and data files. In a few places it
            // differs from the declaration order: the two square colours and the three Xboard
            // analysis flags. Only column 0 is reached by index in this class.
            dtIni.Columns.Add(dcWatchFile);
            dtIni.Columns.Add(dcBackUpFile);
            dtIni.Columns.Add(dcPlayerName);
            dtIni.Columns.Add(dcMoveHighlighting);
            dtIni.Columns.Add(dcTrainingWaitTime);
            dtIni.Columns.Add(dcLayoutCheckPGNgame);
            dtIni.Columns.Add(dcLayoutTraining);
            dtIni.Columns.Add(dcLayoutInput);
            dtIni.Columns.Add(dcSandbarInput);
            dtIni.Columns.Add(dcSandbarNovelty);
            dtIni.Columns.Add(dcSandbarTraining);
            dtIni.Columns.Add(dcLayoutNoColorForSubRepertoireTabs);
            dtIni.Columns.Add(dcGameFolder);
            dtIni.Columns.Add(dcRepertoireFolder);
            dtIni.Columns.Add(dcLastRepertoire);
            dtIni.Columns.Add(dcTrainingSelectionType);
            dtIni.Columns.Add(dcTrainingQueryType);
            dtIni.Columns.Add(dcTrainingNumberOfCorrectRuns);
            dtIni.Columns.Add(dcRenderer);
            dtIni.Columns.Add(dcCandidateMoveListFontName);
            dtIni.Columns.Add(dcCandidateMoveListFontSize);
            dtIni.Columns.Add(dcCandidateMoveListFontStyle);
            dtIni.Columns.Add(dcPopupWindowsBackgroundColor);
            dtIni.Columns.Add(dcImportNumberOfMoves);
            dtIni.Columns.Add(dcImportSkipVariations);
            dtIni.Columns.Add(dcImportUseGameResults);
            dtIni.Columns.Add(dcImportAddNewMoves);
            dtIni.Columns.Add(dcImportAddNewPosition);
            dtIni.Columns.Add(dcImportUpdateComputerAssessment);
            dtIni.Columns.Add(dcImportUpdateNotatorAssessment);
            dtIni.Columns.Add(dcImportPointOfView);
            dtIni.Columns.Add(dcImportCommentsAsMoveComments);
            dtIni.Columns.Add(dcImportAppendComments);
            dtIni.Columns.Add(dcExportType);
            dtIni.Columns.Add(dcExportMoveNumber);
            dtIni.Columns.Add(dcExportExcludeMoveComments);
            dtIni.Columns.Add(dcExportExcludeMoveAssessments);
            dtIni.Columns.Add(dcExportExcludePositionComments);
            dtIni.Columns.Add(dcExportExcludePositionAssessments);
            dtIni.Columns.Add(dcExportEpdOnlyLeavesNodes);
            dtIni.Columns.Add(dcChessBoardBlackSquareColor);
            dtIni.Columns.Add(dcChessboardWhiteSquareColor);
            dtIni.Columns.Add(dcChessBoardPieceSetType);
            dtIni.Columns.Add(dcExplicitSaving);
            dtIni.Columns.Add(dcUpdateCheckMode);
            dtIni.Columns.Add(dcUpdateCheckInterval);
            dtIni.Columns.Add(dcLastUpdateDateCheck);
            dtIni.Columns.Add(dcNoCheckForBetaVersion);
            dtIni.Columns.Add(dcNoBoardSounds);
            dtIni.Columns.Add(dcNoTrainingSounds);
            dtIni.Columns.Add(dcHighlightCandidateMoveGoodColor);
            dtIni.Columns.Add(dcHighlightCandidateMoveBadColor);
            dtIni.Columns.Add(dcHighlightCandidateMoveDubiosColor);
            dtIni.Columns.Add(dcHighlightCandidateMoveInterestingColor);
            dtIni.Columns.Add(dcHighlightCandidateMoveStandardColor);
            dtIni.Columns.Add(dcHighlightCandidateMoveNotFirstRankedColor);
            dtIni.Columns.Add(dcHighlightLastMove);
            dtIni.Columns.Add(dcHighlightLastMoveColor);
            dtIni.Columns.Add(dcHighlightingBoxBorderWidth);
            dtIni.Columns.Add(dcHighlightBasedOnMoveEvaluation);
            dtIni.Columns.Add(dcHighlightCorrectPieceColor);
            dtIni.Columns.Add(dcArrowWidthStandard);
            dtIni.Columns.Add(dcArrowWidthNotFirstRanked);
            dtIni.Columns.Add(dcArrowWidthGood);
            dtIni.Columns.Add(dcArrowWidthInteresting);
            dtIni.Columns.Add(dcArrowWidthDubios);
            dtIni.Columns.Add(dcArrowWidthBad);
            dtIni.Columns.Add(dcTrainingPlayWholeLine);
            dtIni.Columns.Add(dcTrainingPlayNumberOfMoves);
            dtIni.Columns.Add(dcTrainingWaitForSpaceAfterLastMoveOfLine);
            dtIni.Columns.Add(dcTrainingShowPositionLabelAfterLastMoveOfLine);
            dtIni.Columns.Add(dcTrainingShowPositionCommentAfterLastMoveOfLine);
            dtIni.Columns.Add(dcTrainingShowMoveList);
            dtIni.Columns.Add(dcTrainingWaitForSpaceAfterWrongMove);
            dtIni.Columns.Add(dcTrainingShowCorrectMove);
            dtIni.Columns.Add(dcTrainingMaxNumberOfWrongMoves);
            dtIni.Columns.Add(dcTrainingHighlightCorrectPiece);
            dtIni.Columns.Add(dcTrainingStartFromStartPositionAfterWrongMove);
            dtIni.Columns.Add(dcTrainingShowPositionLabelAfterWrongMove);
            dtIni.Columns.Add(dcTrainingShowPositionCommentAfterWrongMove);
            dtIni.Columns.Add(dcTrainingWrongMovePenalty);
            dtIni.Columns.Add(dcTrainingSecondsForEachMove);
            dtIni.Columns.Add(dcTrainingActivateTimer);
            dtIni.Columns.Add(dcTrainingShowPositionLabelAlways);
            dtIni.Columns.Add(dcTrainingShowPositionCommentAlways);
            dtIni.Columns.Add(dcTrainingAcceptOnlyFirstRankedMove);
            dtIni.Columns.Add(dcTrainingShowMovesPerSecond);
            dtIni.Columns.Add(dcTrainingCheckAllSubRepertoires);
            dtIni.Columns.Add(dcXboardEnginePath);
            dtIni.Columns.Add(dcRunXboardEngineAnalysisSorting);
            dtIni.Columns.Add(dcRunXboardEngineAnalysisRawOutput);
            dtIni.Columns.Add(dcRunXboardEngineAnalysis);
            dtIni.Columns.Add(dcWindowWidth);
            dtIni.Columns.Add(dcWindowHeight);
            dtIni.Columns.Add(dcWindowStartPositionMainX);
            dtIni.Columns.Add(dcWindowStartPositionMainY);
            dtIni.Columns.Add(dcWindowStartPositionNoveltyX);
            dtIni.Columns.Add(dcWindowStartPositionNoveltyY);
            dtIni.Columns.Add(dcCulture);
            dtIni.Columns.Add(dcBoardBorderColor);
            dtIni.Columns.Add(dcHideRankFileNames);
            dtIni.Columns.Add(dcDgtSupport);

            dsIni.Tables.Add(dtIni);

            dsIni.AcceptChanges();

            ReaderWriterLock rwl = new ReaderWriterLock();
            rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
            // The schema is the only output. The DataSet exists just to produce it and is disposed
            // right after.
            dsIni.WriteXmlSchema(_strIniXSD);
            rwl.ReleaseWriterLock();

            dsIni.Dispose();
            dsIni = null;
        }

        /// <summary>
        /// Returns an Ini over the first row of the cached table, loading the schema and then the
        /// data on the first call. When the table is missing or has no rows, this method assigns
        /// neither Data nor isNew, so a caller that needs a row must use NewIni. Only row 0 is ever
        /// exposed; any further rows are ignored.
        /// </summary>
        public Ini GetIni()
        {
            Ini boIni = new Ini();
            if (_bLoadIni)
            {
                _dsIni = new DataSet();
                StreamReader srRepertoire = new StreamReader(_strIniXSD); //falls file gelocked ist
                // The schema must be read before ReadXml so the columns get their declared types
                // instead of types inferred from the untyped file.
                _dsIni.ReadXmlSchema(srRepertoire);
                // Throws if the data file does not exist, for example before CreateNewIniTable has
                // ever run for this path.
                _dsIni.ReadXml(_strIniTable);
                srRepertoire.Close();
                // From here on, GetIni, NewIni and SaveIni all work on the cached _dsIni.
                _bLoadIni = false;
            }
            if (_dsIni.Tables.Count > 0 && _dsIni.Tables[0].Rows.Count > 0)
            {
                boIni.Data = _dsIni.Tables[0].Rows[0];
                boIni.isNew = false;
            }
            return boIni;
        }


        /// <summary>
        /// Appends a new row with a fresh IniGUID to the cached table and returns it marked as new.
        /// If no load has happened yet, only the schema is read, not the data file. The cache then
        /// holds just this row, later GetIni or SaveIni calls on this instance do not read the
        /// existing data file, and SaveIni writes only the cached rows.
        /// </summary>
        public Ini NewIni()
        {
            if (_bLoadIni)
            {
                _dsIni = new DataSet();
                StreamReader srRepertoire = new StreamReader(_strIniXSD); //falls file gelocked ist
                _dsIni.ReadXmlSchema(srRepertoire);
                srRepertoire.Close();
                _bLoadIni = false;
            }

            Ini boIni = new Ini();
            // Tables[0] is the Ini table from the schema. The key must be set before Rows.Add,
            // because a primary-key column does not accept DBNull.
            DataRow drNewVariation = _dsIni.Tables[0].NewRow();
            drNewVariation[0]=Guid.NewGuid();//IniGUID
            // The row joins the cached table now, before any save, so a following GetIni returns
            // it when it is the first row.
            _dsIni.Tables[0].Rows.Add(drNewVariation);
            boIni.Data = drNewVariation;
            boIni.isNew = true;
            return boIni;
        }

        /// <summary>
        /// Merges the Ini's DataSet into the cache, then rewrites the whole data file from the
        /// cache. When boIni came from GetIni or NewIni on this instance, its row already lives in
        /// _dsIni, so the merge source is the cache itself.
        /// </summary>
        public void SaveIni(Ini boIni)
        {
            if (_bLoadIni)
            {
                _dsIni = new DataSet();
                StreamReader srRepertoire = new StreamReader(_strIniXSD); //falls file gelocked ist
                _dsIni.ReadXmlSchema(srRepertoire);
                _dsIni.ReadXml(_strIniTable);
                srRepertoire.Close();
                _bLoadIni = false;
            }
            // isNew is cleared before the merge and write, so it reads false even if either of
            // them then throws.
            boIni.isNew = false;

            // Rows are matched by the IniGUID primary key. Because preserveChanges is false,
            // incoming values replace cached ones; rows with no match are appended; and
            // MissingSchemaAction.Add adds any columns the cache lacks.
            _dsIni.Merge(boIni.Data.Table.DataSet, false, MissingSchemaAction.Add);
            ReaderWriterLock rwl = new ReaderWriterLock();
            rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
            // Writes every cached row over the data file, without schema. The .xsi file is left as
            // it is.
            _dsIni.WriteXml(_strIniTable, XmlWriteMode.IgnoreSchema);
            rwl.ReleaseWriterLock();
        }
    }
}
