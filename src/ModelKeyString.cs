/*
 * Key strings for persisted data. Element properties are stored as PropertyInfo pairs, and each
 * LoadProperty override matches on exact key equality. Changing a value here therefore stops
 * properties saved under the old string from loading.
 */
namespace GenRpa
{
    public static class ModelKeyString
    {
        #region Model
        public const string ProcessesKey = "processes";
        public const string ProjectKey = "project";
        public const string Properties = "properties";
        public const string BotRunPlanKey = "botRunPlan";
        public const string BotRunPlanItemsKey = "botRunPlanItems";
        #endregion

        #region Task
        public const string ExcelTask_TemplateFile = "template";
        public const string ExcelTask_InputFile = "input";
        public const string ExcelTask_OutputFile = "output";

        public const string WebTask_StartUrl = "startUrl";

        public const string WindowTask_ApplicationPath = "applicationPath";
        public const string WindowTask_UIAutomationType = "uiAutomationType";
        public const string WindowTask_BeginDelayTime = "beginDelayTime";
        public const string WindowTask_EndDelayTime = "endDelayTime";

        public const string OCRTask_ReadingType = "readingType";
        public const string OCRTask_Library = "library";
        public const string OCRTask_ApiUrl = "apiUrl";
        public const string OCRTask_ApiKey = "apiKey";
        public const string OCRTask_ImageFileLocation = "imageFileLocation";
        public const string OCRTask_ImageFileName = "imageFileName";
        public const string OCRTask_ImageFormat = "imageFormat";
        #endregion

        #region Action
        /// <summary>
        /// ClipboardTextWriteAction uses PropertyValue, ProcessElement uses PropertyVariable, and
        /// the file and folder actions use PropertyFileName, PropertyFileFolderPath and
        /// PropertyFileFolderTargetPath.
        /// </summary>
        public const string PropertyNumber = "number";
        /// <summary>
        /// Key for ClipboardTextWriteAction's Value.
        /// </summary>
        public const string PropertyValue = "value";
        /// <summary>
        /// Written by ProcessElement.ToProperties for the element's Variable name.
        /// </summary>
        public const string PropertyVariable = "variable";
        public const string PropertyTarget = "target";
        public const string PropertyIndex = "index";
        public const string PropertyCount = "count";
        public const string PropertyOldName = "oldName";
        public const string PropertyNewName = "newName";
        public const string PropertyTargetIndex = "targetIndex";
        public const string PropertyUrl = "urlppt";
        public const string PropertyIdentifier = "identifier";
        public const string PropertyFindType = "findType";
        public const string PropertyControlType = "controlType";
        public const string PropertyJavascript = "javascript";
        public const string PropertyIsTextRead = "isTextRead";
        public const string PropertyText = "text";
        public const string PropertyFunctionKey = "functionKey";
        public const string PropertyControlKey = "controlKey";
        public const string PropertySpecialKey = "specialKey";
        public const string PropertyInputKey = "inputKey";
        public const string PropertyMouseControlTypeKey = "controlType";
        public const string PropertyMouseButtonKey = "button";
        public const string PropertyMousePositionKey = "position";
        public const string PropertyMouseStartPositionKey = "beginPosition";
        public const string PropertyMouseEndPositionKey = "endPosition";
        public const string PropertyMouseScrollLinesKey = "lines";
        public const string PropertyWaitingTime = "waitingTime";
        /// <summary>
        /// Key for FileMoveAction's FileName.
        /// </summary>
        public const string PropertyFileName = "fileName";
        /// <summary>
        /// Key for FileFolderAction's Path, shared by every file and folder action.
        /// </summary>
        public const string PropertyFileFolderPath = "path";
        /// <summary>
        /// Key for FileFolderMoveAction's TargetPath.
        /// </summary>
        public const string PropertyFileFolderTargetPath = "targetPath";
        public const string PropertyCollectionVariable = "collectionVariable";
        public const string PropertyPrompt = "prompt";
        public const string PropertyAudioFile = "audioFile";
        #endregion
    }
}
