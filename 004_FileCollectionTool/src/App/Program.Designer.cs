using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace App
{
	/// <summary>
	///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class AppResources
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal AppResources()
		{
		}

		/// <summary>
		///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("App.AppResources", typeof(AppResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索にたいする
		///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   ローカライズされた System.Drawing.Bitmap 型のリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap GetBitmap()
		{
			object obj = ResourceManager.GetObject("イベントキャプチャ", resourceCulture);
			return ((System.Drawing.Bitmap)(obj));
		}

		/// <summary>
		///   ローカライズされた System.Drawing.Icon 型のリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon GetIcon()
		{
			object obj = ResourceManager.GetObject("AZFCT", resourceCulture);
			return ((System.Drawing.Icon)(obj));
		}
	}
}
