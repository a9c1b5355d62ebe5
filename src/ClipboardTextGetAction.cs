namespace GenRpa
{
    public class ClipboardTextGetAction : DefaultAction
    {
        public override string ToStringContent()
        {
            return string.Concat(BuildLabelString(ModelString.ContentLabel_Variable), Variable);
        }

        /// <summary>
        /// The text is stored under Variable; an empty clipboard stores an empty string.
        /// </summary>
        protected override void RunInternal()
        {
            string value = ClipboardHelper.GetText();
            AddVariableValue(Variable, value);
        }
    }
}
