using System;
using System.Data;
using System.IO;

namespace PrinoVex.Gadgets
{
    internal class CSVReport
    {
        internal void CreateCSVfile(DataTable dtable, string strFilePath, bool append)
        {
            string Value = null;
            // With append true, rows go after the existing content and this header row is written
            // again; with false, the file is replaced.
            // The writer is closed however the method ends, so a failed write leaves no file open.
            using (StreamWriter obj_streamWriter = new StreamWriter(strFilePath, append))
            {
                int int_colcount = dtable.Columns.Count;
                for (int i = 0; i < int_colcount; i++)
                {
                    obj_streamWriter.Write(dtable.Columns[i]);
                    // The separator goes only between fields, so 3 columns give 2 separators and no
                    // trailing one.
                    if (i < int_colcount - 1)
                    {
                        obj_streamWriter.Write(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52752));
                    }
                }
                obj_streamWriter.Write(obj_streamWriter.NewLine);
                foreach (DataRow row in dtable.Rows)
                {
                    for (int i = 0; i < int_colcount; i++)
                    {
                        // A DBNull value leaves the field empty, but the separator below is still
                        // written, so later columns keep their positions.
                        if (!Convert.IsDBNull(row[i]))
                        {
                            Value = row[i].ToString();
                            Value = Value.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52758), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52768));
                            Value = Value.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52774), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52784));
                            Value = Value.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52790), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52800));
                            obj_streamWriter.Write(Value);
                        }
                        if (i < int_colcount - 1)
                        {
                            obj_streamWriter.Write(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(52806));
                        }
                    }
                    obj_streamWriter.Write(obj_streamWriter.NewLine);
                }
            }
        }
    }
}
