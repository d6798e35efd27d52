/*
 * Represents one calculation entry: a code, formula text, name, kind, unit and span string, plus
 * the longest argument span derived from the formula. The formula text is parsed into a new
 * MethodParser each time Method is read. UpdateSpan uses that parse and the full item list to copy
 * spans from referenced items, keep the longest one, and raise PropertyChanged for Span. That
 * stored maximum then drives MaxSpanFileString and IsSpanCycle.
 */
using Arch;
using Arch.IO;
using Pas;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace LORMEVEL.Calc
{
    public class CalcItem : System.ComponentModel.INotifyPropertyChanged
    {
        private int code;
        private string methodText;
        private string name;
        private string kind;
        private string unit;
        private string span;
        private TimeSpan maxSpan;
        private int selectionStart;

        /// <summary>
        /// An item counts as enabled only when it has formula text.
        /// </summary>
        public bool IsEnabled { get { return !string.IsNullOrEmpty(methodText); } }
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public string CodeText { get { return Code.ToString(); } }
        /// <summary>
        /// Each read builds a fresh parser, so parse results are not kept between calls.
        /// </summary>
        public MethodParser Method { get { return new MethodParser(methodText); } }
        public string MethodText
        {
            get
            {
                return methodText;
            }
            set
            {
                methodText = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string Kind
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }
        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
        public string Span
        {
            get
            {
                return span;
            }
            set
            {
                span = value;
            }
        }
        public TimeSpan MaxSpan { get { return maxSpan; } }
        public int SelectionStart
        {
            get
            {
                return selectionStart;
            }
            set
            {
                selectionStart = value;
            }
        }
        /// <summary>
        /// Joins all stored values except selectionStart into one string, without separators.
        /// </summary>
        public string ObjectId { get { return string.Format("{0}{1}{2}{3}{4}{5}{6}", code, methodText, name, kind, unit, span, maxSpan); } }

        public CalcItem() { }
        public override string ToString()
        {
            return string.Format("[{0}]{1} {2}", code, methodText, name);
        }
        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Every field is a value or a string, so a memberwise copy is enough. The PropertyChanged
        /// delegate is copied as well, so the copy notifies the same subscribers.
        /// </summary>
        public CalcItem DeepCopy()
        {
            return this.Clone() as CalcItem;
        }

        /// <summary>
        /// Calcs must hold the item with code n at index n-1. Each calc argument takes that item's
        /// Span string, and the argument with the largest Span wins; on ties the last one in
        /// argument order wins. Its string and value replace span and maxSpan. With no arguments
        /// nothing changes and no event is raised.
        /// </summary>
        public void UpdateSpan(List<CalcItem> Calcs)
        {
            List<MethodArg> args = Method.GetMethodArgs();
            foreach (MethodArg arg in args)
            {
                if (arg.IsCalcArg)
                {
                    arg.SpanString = Calcs[arg.UniqueId - 1].Span;
                }
            }
            MethodArg maxArg = args.OrderBy(c => c.Span.Ticks).LastOrDefault();
            if (maxArg == null)
            {
                return;
            }
            this.span = maxArg.SpanString;
            this.maxSpan = maxArg.Span;
            this.OnPropertyChanged(BindingName.Span);
        }
        /// <summary>
        /// Uses the largest nonzero component among Hours, Minutes and Seconds: 1 h 30 min uses
        /// Hours and 45 min uses Minutes. Days are not examined, so a span of exactly one day falls
        /// through to empty.
        /// </summary>
        public string MaxSpanFileString
        {
            get
            {
                if (this.maxSpan.Hours > 0)
                {
                    return string.Format(FileName.Hour, this.maxSpan.Hours.ToString(DIC.F0));
                }
                else if (this.maxSpan.Minutes > 0)
                {
                    return string.Format(FileName.Minute, this.maxSpan.Minutes.ToString(DIC.F0));
                }
                else if (this.maxSpan.Seconds > 0)
                {
                    return string.Format(FileName.Second, this.maxSpan.Seconds.ToString(DIC.F0));
                }
                return Variables.DIC.Empty;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Resets the text fields and the selection but keeps code and maxSpan; ClearMethod below
        /// also keeps name, kind and unit.
        /// </summary>
        public void Clear()
        {
            this.methodText = Variables.DIC.Empty;
            this.name = Variables.DIC.Empty;
            this.unit = Variables.DIC.Empty;
            this.kind = Variables.DIC.Empty;
            this.span = Variables.DIC.Empty;
            this.selectionStart = 0;
        }
        public void ClearMethod()
        {
            this.methodText = string.Empty;
            this.span = string.Empty;
            this.selectionStart = 0;
        }

        /// <summary>
        /// True when the time of day in minutes is a multiple of MaxSpan. With a 15-minute span,
        /// 10:30 gives 630 % 15 = 0, 10:40 gives 10 and 10:30:30 gives 0.5. A zero MaxSpan makes
        /// the remainder NaN, so the result is false.
        /// </summary>
        public bool IsSpanCycle(DateTime time)
        {
            return time.TimeOfDay.TotalMinutes % this.MaxSpan.TotalMinutes == 0;
        }
    }
}
