using LORMEVEL.Enums;

namespace LORMEVEL.Models
{
    /// <summary>
    /// 系统配置表进底板生成模式的组合展示类
    /// </summary>
    public class SystemTemplateModel
    {
        /// <summary>
        /// 系统配置表的数据载体
        /// </summary>
        SystemConfig source = null;
        /// <summary>
        /// 系统配置表的数据载体
        /// </summary>
        public SystemConfig Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="system"></param>
        public SystemTemplateModel(SystemConfig system)
        {
            // Stored as given, so a null system is only caught later, when ToString reads No and
            // Name.
            this.Source = system;
        }

        /// <summary>
        /// 值显示的内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws if Source is null; the constructor stores whatever it is given without a
            // check.
            return string.Format("{0}系统 - {1}", this.Source.No, this.Source.Name);
        }
    }
}
