using System;
using System.Collections.Generic;
using LORMEVEL.Calc;

namespace TalraFen.Calc.Functions
{
    public class PowFunction : FunctionBase
    {
        protected override int ArgCount
        {
            get { return 2; }
        }

        public override object GetMethodData(string text, List<MethodArg> tags)
        {
            var args = this.GetArgs(text);

            if (args.Length != this.ArgCount)
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_ParameterCountError, text));

            var tagText = args[0];
            var powText = args[1];

            // ContainsTag only looks for Messages.MethodParser_TagStartWord anywhere in the
            // argument, not for a complete tag.
            if (!ContainsTag(tagText))
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_FirstParameterNotTag, text));

            if (ContainsTag(powText))
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_SecondParameterErrorTag, text));

            var tagValue = ToDouble(this.Parse(tagText).GetResult(tags));
            var powValue = ToDouble(this.Parse(powText).GetResult(tags));

            var answer = System.Math.Pow(tagValue, powValue);

            // NaN results, such as base -8 with exponent 0.5, come back as null.
            if (!double.IsNaN(answer))
                return answer;

            return null;
        }

        public override List<MethodArg> GetMethodTags(string text)
        {
            var tags = new List<MethodArg>();
            var args = this.GetArgs(text);

            // Rule violations give an empty tag list here, where GetMethodData and VerifyIf throw
            // instead.
            if (args.Length != this.ArgCount)
                return tags;

            if (!this.ContainsTag(args[0]))
                return tags;

            if (ContainsTag(args[1]))
                return tags;

            tags.AddRange(this.GetMethodTags(args));

            return tags;
        }

        public override bool IsMatch(string text)
        {
            return text.ToLower().StartsWith(Messages.FunctionBase_IsMatch_PowFunctionName);
        }

        public override void VerifyIf(string text)
        {
            var args = this.GetArgs(text);

            if (args.Length != this.ArgCount)
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_ParameterCountError, text));

            if (!ContainsTag(args[0]))
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_FirstParameterNotTag, text));

            if (ContainsTag(args[1]))
                throw new Exception(string.Format(Messages.FunctionBase_VerifyIf_SecondParameterErrorTag, text));

            this.VerifyIf(args);
        }
    }
}
