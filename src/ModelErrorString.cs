/*
 * Korean error messages; NullError appends a fixed suffix to the given label.
 */
namespace GenRpa
{
    public static class ModelErrorString
    {
        public const string UserDefinedTaskError = "하위 액션 중 하나 이상에 오류가 있습니다.";
        public static string NullError(string target) { return target + " - null일 수 없습니다."; }
    }
}
