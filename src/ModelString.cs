/*
 * Fixed Korean display text for the model: default names, the prefixes that mark variable
 * references, and labels. ToStringContent implementations put those labels before each value
 * through BuildLabelString. VariableType holds the type names stored in ProcessVariableValue.Type.
 */
namespace GenRpa
{
    public static class ModelString
    {
        public const string DefaultName = "xxxxxxxx";
        public const string DefaultTaskGroupName = "시퀀스 태스크 그룹";

        #region Variable
        /// <summary>
        /// GetVariableValue looks up a value starting with this prefix, whole string included, in
        /// ProcessVariableDictionary.
        /// </summary>
        public const string VariableIdentifier = "@";
        /// <summary>
        /// A value starting with this prefix is a comma-separated format expression: the rest of
        /// the first piece is a string.Format pattern and the following pieces are its arguments.
        /// </summary>
        public const string FormatVariableIdentifier = "$";
        #endregion

        #region Content Label
        public const string ContentLabel_Template = "템플릿";
        public const string ContentLabel_Input = "입력";
        public const string ContentLabel_Output = "출력";

        /// <summary>
        /// Label before the Variable name, as in FolderFileListGetAction's content.
        /// </summary>
        public const string ContentLabel_Variable = "변수";
        public const string ContentLabel_Number = "위치";
        public const string ContentLabel_Count = "갯수";
        /// <summary>
        /// Label for ClipboardTextWriteAction's Value, both in its content text and in its
        /// null-check message.
        /// </summary>
        public const string ContentLabel_Value = "값";
        public const string ContentLabel_Source = "원본";
        public const string ContentLabel_Target = "대상";
        public const string ContentLabel_OldName = "이전 이름";
        public const string ContentLabel_NewName = "바꿀 이름";
        public const string ContentLabel_IsTextRead = "텍스트 읽기 여부";
        public const string ContentLabel_StartUrl = "시작 페이지";
        public const string ContentLabel_Url = "주소";
        public const string ContentLabel_Identifier = "이름";
        public const string ContentLabel_FindType = "유형";
        public const string ContentLabel_ControlType = "컨트롤";
        public const string ContentLabel_Javascript = "자바스크립트";
        public const string ContentLabel_Arguments = "인수";
        public const string ContentLabel_ApplicationPath = "실행 파일";
        public const string ContentLabel_UIAutomationType = "자동화 유형";
        public const string ContentLabel_BeginDelayTime = "시작 지연 시간";
        public const string ContentLabel_EndDelayTime = "종료 지연 시간";
        public const string ContentLabel_Text = "텍스트";
        public const string ContentLabel_FunctionKey = "기능키";
        public const string ContentLabel_ControlKey = "제어키";
        public const string ContentLabel_SpecialKey = "특수키";
        public const string ContentLabel_InputKey = "입력키";
        public const string ContentLabel_MouseControlType = "마우스 제어 유형";
        public const string ContentLabel_MouseButton = "마우스 버튼";
        public const string ContentLabel_MousePosition = "마우스 위치";
        public const string ContentLabel_MouseStartPosition = "마우스 시작 위치";
        public const string ContentLabel_MouseEndPosition = "마우스 끝 위치";
        public const string ContentLabel_MouseScrollLines = "스크롤 라인 수";
        public const string ContentLabel_OCRReadingType = "OCR 유형";
        public const string ContentLabel_Library = "라이브러리";
        public const string ContentLabel_ApiUrl = "API Url";
        public const string ContentLabel_ApiKey = "API Key";
        public const string ContentLabel_ImageFileLocation = "이미지 파일 위치";
        public const string ContentLabel_ImageFileName = "이미지 파일";
        public const string ContentLabel_ImageFormat = "이미지 형식";
        public const string ContentLabel_WaitingTime = "대기 시간(ms)";
        /// <summary>
        /// FileMoveAction's label for FileName in its content line and in its null-check message.
        /// </summary>
        public const string ContentLabel_FileName = "이름";
        /// <summary>
        /// The Path label in FileFolderAction's content and in every file and folder action's check
        /// of Path.
        /// </summary>
        public const string ContentLabel_FolderPath = "경로";
        /// <summary>
        /// The TargetPath label in FileFolderMoveAction's second content line and in the TargetPath
        /// checks of both move actions.
        /// </summary>
        public const string ContentLabel_FolderTargetPath = "대상 경로";
        public const string ContentLabel_CollectionVariable = "컬렉션 변수";
        public const string ContentLabel_IterationVariable = "반복 변수";
        public const string ContentLabel_ProcessFilePath = "프로세스 파일";
        public const string ContentLabel_TriggerType = "트리거 유형";
        public const string ContentLabel_TriggerCondition = "트리거 조건";
        public const string ContentLabel_Prompt = "프롬프트";
        public const string ContentLabel_SpeakFile = "음성 파일";
        #endregion
    }

    /// <summary>
    /// Names for ProcessVariableValue.Type. ProcessVariableValue's constructor assigns only Number
    /// and String.
    /// </summary>
    public static class VariableType
    {
        /// <summary>
        /// Assigned by ProcessVariableValue for int values.
        /// </summary>
        public const string Number = "number";
        /// <summary>
        /// Assigned for string values, which include clipboard text and format results.
        /// </summary>
        public const string String = "string";
        public const string StringList = "StringList";
        public const string DataTable = "DataTable";
        public const string Workbook = "Workbook";
        public const string CellRange = "CellRange";
        public const string Row = "Row";
        public const string Column = "Column";
        public const string WebElement = "WebElement";
        public const string OcrCloudReadingResult = "OcrCloudReadingResult";
    }
}
