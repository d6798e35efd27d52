/*
 * Turns each configured system's raw input files into the list of files to convert. It then reads
 * each file's header cells to number, flag and update the matching conversion items.
 * StartConvertFiles walks ProjectConfig.Current.Systems in order and reports one progress step per
 * system. In ConversionMode.外部ツール変換 the raw files go to an external tool through a config file in
 * the tools directory, and the tool's CSV output is collected. In ConversionMode.標準変換 the raw
 * files are used as they are. One ConversionCancelToken per run is shared by the tool-result check
 * and the header editors, so answering No after a failed tool run stops the remaining systems.
 */
namespace LORMEVEL.Conversion
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using Arch;
  using Arch.IO;
  using Enums;
  using Properties;

  public class PreConversionFileManager : ProgressObserver
  {
    /// <summary>
    /// _Global supplies the tools directory and the tool models indexed by ConvertToolId. _Log
    /// records messages and returns the text that is later shown in prompts.
    /// </summary>
    private readonly Global _Global = Global.Instance;
    private readonly SystemLog _Log = SystemLog.Instance;
    /// <summary>
    /// Set to true here and never changed anywhere in this class, so DeleteToolConfigFile deletes
    /// the tool config after every tool run.
    /// </summary>
    private bool _IsEnabledDeleteResultFiles = true;

    public PreConversionFileManager()
    {
    }

    /// <summary>
    /// Hands RunConvertFiles to the inherited StartAsync and returns the observer, so the caller
    /// can follow progress of the same work StartConvertFiles does.
    /// </summary>
    public ProgressObserver StartConvertFilesAsync()
    {
      return StartAsync(new Action(RunConvertFiles));
    }

    public void StartConvertFiles()
    {
      var project = ProjectConfig.Current;
      // Local to this run. It is cancelled by a No answer after a failed tool run and checked at
      // the top of the next system. The header editors also use it for their prompts.
      var token = new ConversionCancelToken();

      // One progress step per system, so the index reported below runs from 1 up to Maximum.
      Maximum = project.Systems.Count;
      var progressIndex = 0;

      project.LoadConversionTags();
      foreach (var system in project.Systems)
      {
        if (token.IsCanceled)
        {
          Cancel();
          return;
        }

        // A false return from Progress ends the run at once without calling Cancel, unlike the
        // token check above.
        if (!Progress(++progressIndex, string.Format(Resources.PreConversionFileManager_PRECONVERSION_PROGRESS, system.Name))) return;

        // RawFiles is cleared before loading. A system with no raw files is left with an empty
        // RawFiles, and its previous PreConversionFiles are not replaced.
        system.RawFiles.Clear();
        var raw_files = system.LoadRawFiles();
        if (raw_files.Count == 0)
          continue;

        if (system.ConversionMode == ConversionMode.外部ツール変換)
        {
          // The old result file is deleted before the tool runs, so the result loaded after
          // GetPreConversionFiles belongs to this system's run.
          Sleep(TimeSpan.FromSeconds(2));
          ToolResult.Delete(_Global.ToolsDir);
        }

        // The observer's own cancel state is checked again after the pause, before any files are
        // assigned or the tool is launched.
        if (IsCanceled) return;
        system.RawFiles = raw_files;
        system.PreConversionFiles = GetPreConversionFiles(system, raw_files, token);

        if (system.ConversionMode == ConversionMode.外部ツール変換)
        {
          // Each case below logs the outcome. Except for Complete, each keeps the logged text as
          // the message, and Error also appends the tool's own message after a separator resource.
          var result_message = Resources.D;
          var result = ToolResult.Load(string.Format(Resources.PreConversionFileManager_INJECTION_RESULT_FILE, _Global.ToolsDir, Resources.PreConversionFileManager_INJECTION_RESULT_FILENAME));
          switch (result.ResultType)
          {
            case ToolResultType.None:
              result_message = _Log.Warn(Resources.PreConversionFileManager_INJECTION_斎ロロト);
              break;
            case ToolResultType.Complete:
              _Log.Info(Resources.PreConversionFileManager_INJECTION_斎ロ);
              break;
            case ToolResultType.Cancel:
              result_message = _Log.Warn(Resources.PreConversionFileManager_INJECTION_斎ロキャンセル);
              break;
            case ToolResultType.Error:
              result_message = _Log.Error(Resources.PreConversionFileManager_INJECTION_斎ロロエ);
              result_message += Resources.PreConversionFileManager__ + _Log.Error(result.Message);
              break;
          }

          // The user is asked only after Cancel or Error; a None result is only logged. Answering
          // No cancels the token, which ends the loop when the next system starts.
          if (result.ResultType != ToolResultType.None && result.ResultType != ToolResultType.Complete)
          {
            if (Helper.ShowMessageQuestion(result_message + Resources.PreConversionFileManager__IMPORT_ALL_DATA) == DialogResult.No)
            {
              token.Cancel();
            }
          }

          // The result file is deleted again after reading, so the next system's check cannot see
          // this result.
          ToolResult.Delete(_Global.ToolsDir);
        }
      }
    }

    /// <summary>
    /// Returns one system's files to convert and edits conversion items from each file in turn. Any
    /// ConversionMode other than the two handled leaves the list empty, so nothing is edited and an
    /// empty list is returned.
    /// </summary>
    public List<string> GetPreConversionFiles(SystemConfig system, List<string> raw_files, ConversionCancelToken token)
    {
      var pre_conversion_files = new List<string>();
      // Always false here, so InjectConversionTool launches the tool on every call.
      var is_use_conversion_tool_last_time_only = false;

      switch (system.ConversionMode)
      {
        case ConversionMode.外部ツール変換:
          pre_conversion_files = InjectConversionTool(system, raw_files, is_use_conversion_tool_last_time_only);
          break;
        case ConversionMode.標準変換:
          pre_conversion_files = raw_files.ToList();
          break;
      }

      // The tool model is looked up for every mode. The MOLDEF editor is chosen only when the
      // tool's file name matches and the mode is ConversionMode.外部ツール変換.
      var is_moldef = _Global.ToolModels[system.ConvertToolId].FileName == Resources.PreConversionFileManager_MOLDEF;
      // The first file whose editor returns false (missing file or a declined prompt) stops
      // editing of the rest. The full list is still returned.
      foreach (var pre_conversion_file in pre_conversion_files)
      {
        if (is_moldef && system.ConversionMode == ConversionMode.外部ツール変換)
        {
          if (!EditConversionTargetFromMoldef(system, pre_conversion_file, token)) break;
        }
        else
        {
          if (!EditConversionTarget(system, pre_conversion_file, token)) break;
        }
      }

      return pre_conversion_files;
    }

    #region Conversion Tool
    /// <summary>
    /// Writes the tool config, runs the tool and waits for it to exit. It then returns every file
    /// under the system's tool data directory that matches the CSV pattern, in sorted order.
    /// </summary>
    private List<string> InjectConversionTool(SystemConfig system, List<string> files, bool is_use_conversion_tool_last_time_only)
    {
      var system_tooldata_dir = string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_DIR, system.Dir, Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_DIRNAME);
      Helper.CreateDirectoryNotExists(system_tooldata_dir);

      CreateToolConfigFile(system, files, system_tooldata_dir);

      if (!is_use_conversion_tool_last_time_only)
      {
        // The config was already written to the tools directory, so this call on
        // system_tooldata_dir leaves it in place for the tool to read.
        Helper.DeleteDirectory(system_tooldata_dir, false);
        var tool = string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL, _Global.ToolsDir, _Global.ToolModels[system.ConvertToolId].FileName);
        if (!Helper.FileExists(tool))
        {
          throw new Exception(string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_NOT_FOUND, tool));
        }

        // Blocks until the tool exits. The exit code is not checked; StartConvertFiles reads
        // success or failure from the result file instead.
        var process = Process.Start(tool);
        process.WaitForExit();
      }

      DeleteToolConfigFile();

      var pre_conversion_files = Directory.GetFiles(system_tooldata_dir, Resources.PreConversionFileManager_CONVERT_CSV_ALLFILES, SearchOption.AllDirectories);
      // An ordinal, case-insensitive sort gives a fixed processing order whatever order the file
      // system lists the files in.
      Array.Sort(pre_conversion_files, StringComparer.OrdinalIgnoreCase);

      switch (system.ConvertToolId)
      {
        // Only ConvertToolId 2 calls CreateCSValResetProc on the system; every other id adds
        // nothing.
        case 2:
          system.CreateCSValResetProc();
          break;
        default:
          break;
      }

      return pre_conversion_files.ToList();
    }

    /// <summary>
    /// Overwrites the config on each call. The first line is the tool id, the second the output
    /// directory, then one input path per line, so two input files give four lines. Any failure is
    /// rethrown with the config path in the message and the original as inner exception.
    /// </summary>
    public void CreateToolConfigFile(SystemConfig system, List<string> files, string system_tooldata_dir)
    {
      var file = string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF, _Global.ToolsDir, Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONFNAME);

      try
      {
        using (var writer = new StreamWriter(file, false, Const.FileEncode))
        {
          writer.WriteLine(system.ConvertToolId.ToString());
          writer.WriteLine(system_tooldata_dir);
          foreach (var converting in files)
            writer.WriteLine(converting);
        }

        _Log.Debug(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_CREATE);
      }
      catch (Exception ex)
      {
        throw new Exception(string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_NG, file), ex);
      }
    }

    /// <summary>
    /// Removes the same path CreateToolConfigFile writes, so both must build it from the same two
    /// resources.
    /// </summary>
    private void DeleteToolConfigFile()
    {
      if (!_IsEnabledDeleteResultFiles)
      {
        _Log.Warn(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_DELETE_NO);
        return;
      }

      Helper.DeleteFile(string.Format(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF, _Global.ToolsDir, Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONFNAME));
      _Log.Debug(Resources.PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_DELETE_OK);
    }
    #endregion

    /// <summary>
    /// Reads one file's header and updates the item named at each position. Returns false when the
    /// file is missing or the user declines the prompt for a name equal to Resources.D. Returns
    /// true when the name or unit cells run out.
    /// </summary>
    private bool EditConversionTarget(SystemConfig system, string file, ConversionCancelToken token)
    {
      if (!File.Exists(file))
        return false;

      // Found flags are cleared per file, so IsNameFound afterwards marks only the names seen in
      // this file.
      system.Conversion.ClearItemFound();
      var new_row = system.CreateIndexModel();

      var header_table = system.LoadFile(file);
      var name_cell_reader = new CSVJointCellReader(header_table);
      // Header readers step in the opposite direction to ConvertDirection: Row data gives Column
      // readers and Column data gives Row readers.
      name_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      name_cell_reader.ColumnCellText = system.ConvertHeaderNameColumn;
      name_cell_reader.RowCellText = system.ConvertHeaderNameRow;

      var unit_cell_reader = new CSVJointCellReader(header_table);
      unit_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      unit_cell_reader.ColumnCellText = system.ConvertHeaderUnitColumn;
      unit_cell_reader.RowCellText = system.ConvertHeaderUnitRow;

      int offset = 0;
      while (true)
      {
        // Both readers share one offset, so the unit read for a name comes from the same position
        // along the header.
        name_cell_reader.Offset = unit_cell_reader.Offset = offset;

        var name = name_cell_reader.Get();
        if (name_cell_reader.EndOfCells) break;

        ConversionItem item;
        // A name equal to Resources.D is not looked up. The user is prompted with its location,
        // and a true answer moves on to the next offset.
        if (name == Resources.D)
        {
          if (!token.Prompt(GetError(system, file, name_cell_reader.RowIndex, name_cell_reader.ColumnIndex)))
          {
            return false;
          }
        }
        else
        {
          item = system.Conversion.Items.Get(name);
          // Code is the one-based form of the item's Index: Index 0 gives Code 1.
          item.Code = item.Index + 1;

          var unit = unit_cell_reader.Get();
          // If the unit cells run out first, the file ends with true, and this item has only its
          // Code set.
          if (unit_cell_reader.EndOfCells) break;

          system.SetUnitAndDataType(item, unit);
          system.SetFormats(item);
          item.LastDate = DateTime.Now.ToString(Resources.DateFormat);
          // Only newly created items get a DeleteKind assigned here; existing items keep theirs.
          if (item.IsNewCreated)
          {
            item.DeleteKind = DeleteKind.__.ToString();
          }

          // new_row is created once per file, so every item in this file is reset against the same
          // row, each at its own offset.
          system.ResetColumns(item, new_row, offset);
          item.IsNameFound = true;
          item.SystemNo = system.No;
          item.SystemName = system.Name;
        }
        offset++;
      }

      return true;
    }

    /// <summary>
    /// Follows the same header walk as EditConversionTarget, with a third reader for the logical
    /// address that is read between the name and the unit.
    /// </summary>
    private bool EditConversionTargetFromMoldef(SystemConfig system, string file, ConversionCancelToken token)
    {
      if (!File.Exists(file))
        return false;

      system.Conversion.ClearItemFound();
      var new_row = system.CreateIndexModel();

      var header_table = system.LoadFile(file);
      // This check runs before any reader is built, so a system without a logical address column
      // throws before any item is touched.
      if (string.IsNullOrEmpty(system.ConvertHeaderLogicalAddressColumn))
      {
        throw new Exception(Resources.PreConversionFileManager_LOGICAL_ADDRESS_COLUMN_EMPTY);
      }

      var name_cell_reader = new CSVJointCellReader(header_table);
      name_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      name_cell_reader.ColumnCellText = system.ConvertHeaderNameColumn;
      name_cell_reader.RowCellText = system.ConvertHeaderNameRow;

      var address_cell_reader = new CSVJointCellReader(header_table);
      address_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      address_cell_reader.ColumnCellText = system.ConvertHeaderLogicalAddressColumn;
      address_cell_reader.RowCellText = system.ConvertHeaderLogicalAddressRow;

      var unit_cell_reader = new CSVJointCellReader(header_table);
      unit_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      unit_cell_reader.ColumnCellText = system.ConvertHeaderUnitColumn;
      unit_cell_reader.RowCellText = system.ConvertHeaderUnitRow;

      int offset = 0;
      while (true)
      {
        name_cell_reader.Offset = address_cell_reader.Offset = unit_cell_reader.Offset = offset;

        var name = name_cell_reader.Get();
        if (name_cell_reader.EndOfCells) break;

        ConversionItem item;
        if (name == Resources.D)
        {
          if (!token.Prompt(GetError(system, file, name_cell_reader.RowIndex, name_cell_reader.ColumnIndex)))
          {
            return false;
          }
        }
        else
        {
          item = system.Conversion.Items.Get(name);
          item.Code = item.Index + 1;

          var logical_address = address_cell_reader.Get();
          // If the address cells run out, the file ends with true before the unit is read.
          if (address_cell_reader.EndOfCells) break;

          // The address is stored twice: as an attribute under the Manifest_Physical_Addreess key
          // and as the item's ProjectCode.
          item.Attributes.Upsert(Resources.Manifest_Physical_Addreess, logical_address);

          item.ProjectCode = logical_address;

          var unit = unit_cell_reader.Get();
          if (unit_cell_reader.EndOfCells) break;

          system.SetUnitAndDataType(item, unit);
          system.SetFormats(item);
          item.LastDate = DateTime.Now.ToString(Resources.DateFormat);
          if (item.IsNewCreated)
          {
            item.DeleteKind = DeleteKind.__.ToString();
          }
          
          system.ResetColumns(item, new_row, offset);
          item.IsNameFound = true;
          item.SystemNo = system.No;
          item.SystemName = system.Name;
        }
        offset++;
      }

      return true;
    }

    /// <summary>
    /// Builds the prompt text with one-based positions. A name reader at RowIndex 4 and ColumnIndex
    /// 2 is shown as column 3, row 5.
    /// </summary>
    private string GetError(SystemConfig system, string input_file, int self_name_row_index, int header_name_column)
    {
      var message = Resources.PreConversionFileManager_SEARCH_SPECIFIC_NAME_START
        + system.Name
        + Resources.PreConversionFileManager_SEARCH_SPECIFIC_NAME_MIDDLE
        + Path.GetFileName(input_file)
        + Resources.PreConversionFileManager_SEARCH_SPECIFIC_NAME_COLUMN
        + (header_name_column + 1)
        + Resources.PreConversionFileManager_SEARCH_SPECIFIC_NAME_ROW
        + (self_name_row_index + 1)
        + Resources.PreConversionFileManager_SEARCH_SPECIFIC_NAME_END;

      return message;
    }

    /// <summary>
    /// Forwards to StartConvertFiles; it is the Action that StartConvertFilesAsync hands to
    /// StartAsync.
    /// </summary>
    private void RunConvertFiles()
    {
      StartConvertFiles();
    }
  }
}
