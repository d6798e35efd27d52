/*
 * Fallback that Functions returns when nothing matches. It never matches itself, reports no tags,
 * evaluates to null and rejects verification with a NotSupportedException that carries the text.
 */
using System;
using System.Collections.Generic;

namespace TalraFen.Calc.Functions
{
    /// <summary>
    /// nullを返す関数。
    /// </summary>
    public class NullFunction:FunctionBase
    {
        public override object GetMethodData(string text, List<LORMEVEL.Calc.MethodArg> tags)
        {
            return null;
        }

        public override List<LORMEVEL.Calc.MethodArg> GetMethodTags(string text)
        {
            return new List<LORMEVEL.Calc.MethodArg>();
        }

        public override bool IsMatch(string text)
        {
            return false;
        }

        public override void VerifyIf(string text)
        {
            throw new NotSupportedException(text);
        }

        protected override int ArgCount
        {
            get { return 0; }
        }
    }
}
