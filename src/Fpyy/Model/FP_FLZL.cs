/*
 * Holds attachment data. FP_FLZL_File carries one file's type name, sequence and file name.
 * FP_FLZL gathers such files through AddFile, which keeps at most one file per flzlname and feeds
 * the comma-joined wjbh list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_FLZL_File
    {
        //[FLZLNAME]  NVARCHAR NOT NULL 附件类型代码

        //[WJXH]          NVARCHAR NOT NULL 文件序号 
        //[FILENAME]  NVARCHAR NOT NULL  文件名
        private string _flzlname;
        public string flzlname
        {
            set { _flzlname = value; }
            get { return _flzlname; }
        }

        private string _wjxh;
        public string wjxh
        {
            set { _wjxh = value; }
            get { return _wjxh; }
        }

        private string _filename;
        public string filename
        {
            set { _filename = value; }
            get { return _filename; }
        }
    }

    public class FP_FLZL
    {
        private string _sjry;
        public string sjry
        {
            set { _sjry = value; }
            get { return _sjry; }
        }

        private string _sjjg;
        public string sjjg
        {
            set { _sjjg = value; }
            get { return _sjjg; }
        }

        public string wjbh
        {
            get
            {
                // Joins file names in the order AddFile stored them, and gives an empty string
                // when there are none. A replaced type's new name moves to the end: after f1 (type
                // X), f2 (type Y) and f3 (type X), this yields "f2,f3".
                return System.String.Join(",", lstFileGUIDString);
            }
        }

        private string _ywlsh;
        public string ywlsh
        {
            set { _ywlsh = value; }
            get { return _ywlsh; }
        }

        private Dictionary<string, List<string>> dicFile = new Dictionary<string, List<string>>();
        private List<string> lstFileGUIDString = new List<string>();

        /// <summary>
        /// Files added to this list directly bypass dicFile and lstFileGUIDString, so neither wjbh
        /// nor the replacement check in AddFile sees them.
        /// </summary>
        public List<FP_FLZL_File> lstFiles = new List<FP_FLZL_File>();

        public void AddFile(FP_FLZL_File ModelFile)
        {
            List<string> lst = new List<string>();
            lst.Add(ModelFile.filename);
            // A second file with a stored flzlname replaces the first: the old name leaves the
            // wjbh list and the old entry leaves lstFiles. A null flzlname throws here, because
            // Dictionary keys cannot be null.
            if (dicFile.Keys.Contains(ModelFile.flzlname))
            {
                lstFileGUIDString.Remove(dicFile[ModelFile.flzlname][0]);
                 dicFile.Remove(ModelFile.flzlname);
                lstFiles.RemoveAll(o => o.flzlname == ModelFile.flzlname);
            }
            dicFile.Add(ModelFile.flzlname, lst);
            lstFiles.Add(ModelFile);
            lstFileGUIDString.Add(ModelFile.filename);
        }
    }
}
