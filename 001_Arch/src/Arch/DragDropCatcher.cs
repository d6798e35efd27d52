/*
 * Lets a WinForms control accept dropped files. Assigning Target moves the DragEnter and DragDrop
 * handlers from the old control to the new one and turns on AllowDrop. DragEnter offers a copy
 * effect only for file-list data. DragDrop raises FileDrop with the target control and the dropped
 * paths.
 */
using System;
using System.Windows.Forms;

namespace Arch
{
	/// <summary>
	/// コントロールへのファイルのドロップを受け取り、FileDrop でパスの一覧を通知します。
	/// </summary>
	public class DragDropCatcher
	{
		private Control _target;

		public event Action<object, string[]> FileDrop;

		public Control Target
		{
			get { return _target; }
			set
			{
				// Unhooking first keeps a replaced control from raising FileDrop. Assigning null
				// only detaches the current control.
				if (_target != null)
				{
					_target.DragEnter -= OnDragEnter;
					_target.DragDrop -= OnDragDrop;
				}
				_target = value;
				if (_target != null)
				{
					_target.AllowDrop = true;
					_target.DragEnter += OnDragEnter;
					_target.DragDrop += OnDragDrop;
				}
			}
		}

		private void OnDragEnter(object sender, DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			var items = e.Data.GetData(DataFormats.FileDrop) as string[];
			// A drop whose data is not a string array, or that has no subscriber, is ignored.
			if (items != null && FileDrop != null)
				FileDrop(_target, items);
		}
	}
}
