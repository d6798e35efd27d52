/*
 * Evaluates "if(condition, whenTrue, whenFalse)". The text must split into exactly three
 * arguments; the first is evaluated, and its lower-cased result decides which one of the other two
 * parsers is evaluated.
 */
using System;
using System.Collections.Generic;
using LORMEVEL.Calc;

namespace TalraFen.Calc.Functions
{
    public class IfFunction : FunctionBase
    {
        protected override int ArgCount
        {
            get { return 3; }
        }

        public override object GetMethodData(string text, List<MethodArg> tags)
        {
            var args = this.GetArgs(text);

            if (args.Length != this.ArgCount)
                throw new Exception(string.Format(Messages.IfFunction_GetMethodData_FunctionFormatError, text));

            var ifParser = this.Parse(args[0]);
            var trueParser = this.Parse(args[1]);
            var falseParser = this.Parse(args[2]);

            var value = ifParser.GetResult(tags);

            // A null condition returns null without evaluating either branch.
            if (value == null)
                return null;

            var result = value.ToString().ToLower();

            // If the result equals either of these two message strings, the third argument is
            // used; any other non-null result uses the second. Only the chosen branch is
            // evaluated.
            if (result == Messages.XmlManager_Cell_Phase3_Siri_NO || result == Messages.MethodParser_ComparisonTrueNumeric)
                value = falseParser.GetResult(tags);
            else
                value = trueParser.GetResult(tags);

            return value;
        }

        public override List<LORMEVEL.Calc.MethodArg> GetMethodTags(string text)
        {
            var tags = new List<MethodArg>();
            var args = this.GetArgs(text);

            // A wrong argument count yields no tags, not the exception that GetMethodData and
            // VerifyIf throw.
            if (args.Length != this.ArgCount)
                return tags;

            tags.AddRange(this.GetMethodTags(args));

            return tags;
        }

        public override bool IsMatch(string text)
        {
            // Matching is by a case-insensitive prefix only, so the shape of the arguments is left
            // to VerifyIf.
            return text.ToLower().StartsWith(Messages.IfFunction_IfWord);
        }

        public override void VerifyIf(string text)
        {
            var args = this.GetArgs(text);

            if (args.Length != this.ArgCount)
                throw new Exception(string.Format(Messages.IfFunction_VerifyIf_FunctionError, text));

            this.VerifyIf(args);
        }
    }
}
