using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 一件の申告データ. T は製品の DataSet で、単一項目は HashData テーブルに KEY と VALUE の行として入ります.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// 単一項目のテーブル名.
        /// </summary>
        public const string HASH_TABLE = "HashData";

        /// <summary>
        /// 製品の申告データを、空の DataSet で生成します.
        /// </summary>
        /// <param name="product_">製品</param>
        public DataManager(ProductType product_) : this(product_, new DataSet())
        {
        }

        /// <summary>
        /// 製品の申告データを、製品の (型付き) DataSet で生成します.
        /// </summary>
        /// <param name="product_">製品</param>
        /// <param name="t_">製品の DataSet</param>
        public DataManager(ProductType product_, DataSet t_)
        {
            this.Product = product_;
            this.T = t_;
        }

        /// <summary>
        /// 製品.
        /// </summary>
        public ProductType Product { get; private set; }

        /// <summary>
        /// 申告データの DataSet.
        /// </summary>
        public DataSet T { get; private set; }

        /// <summary>
        /// 単一項目の値. 申告データにない項目は 0 と "" です.
        /// </summary>
        /// <param name="key_">項目 ID (例 K01000_T_1_1_19)</param>
        public FieldValue this[string key_]
        {
            get
            {
                DataTable table = this.T.Tables[HASH_TABLE];
                DataRow row = table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => r["KEY"].ToString() == key_);
                return new FieldValue(row == null ? "" : row["VALUE"].ToString());
            }
        }

        /// <summary>
        /// 申告データファイル (インラインスキーマ付きの DataSet XML) を T に読み込みます.
        /// 型付き DataSet のテーブルは型付きのまま行を受け取ります.
        /// </summary>
        /// <param name="fileName_">ファイル名</param>
        public void Load(string fileName_)
        {
            DataSet caseData = new DataSet();
            caseData.ReadXml(fileName_, XmlReadMode.ReadSchema);
            this.T.Merge(caseData, false, MissingSchemaAction.Add);
        }

        /// <summary>
        /// 条件の項目がすべてその値を持ち、帳票のいずれかの項目に値があるかどうか.
        /// </summary>
        /// <param name="formId_">帳票 ID</param>
        /// <param name="condHash_">項目 ID と値の条件</param>
        public bool IsExistHashData(string formId_, Dictionary<string, string> condHash_)
        {
            return this.IsExistHashData(formId_, condHash_, new List<string>());
        }

        /// <summary>
        /// 条件の項目がすべてその値を持ち、指定の項目 (指定がなければ帳票のいずれかの項目) に値があるかどうか.
        /// </summary>
        /// <param name="formId_">帳票 ID</param>
        /// <param name="condHash_">項目 ID と値の条件</param>
        /// <param name="fieldList_">値を調べる項目 ID</param>
        public bool IsExistHashData(string formId_, Dictionary<string, string> condHash_, List<string> fieldList_)
        {
            if (condHash_.Any(cond => this[cond.Key].S != cond.Value))
            {
                return false;
            }
            if (fieldList_.Count > 0)
            {
                return fieldList_.Any(field => HasValue(this[field].S));
            }
            DataTable table = this.T.Tables[HASH_TABLE];
            return table != null && table.Rows.Cast<DataRow>().Any(row => row["KEY"].ToString().StartsWith(formId_ + "_") && HasValue(row["VALUE"].ToString()));
        }

        /// <summary>
        /// 明細テーブルに、C 列に値のある行があるかどうか. テーブルがなければ false です.
        /// </summary>
        /// <param name="tableName_">テーブル名</param>
        public bool IsExistTableData(string tableName_)
        {
            return this.IsExistTableData(tableName_, null);
        }

        /// <summary>
        /// 明細テーブルに、指定の列 (指定がなければ C 列) に値のある行があるかどうか. テーブルがなければ false です.
        /// </summary>
        /// <param name="tableName_">テーブル名</param>
        /// <param name="fieldList_">値を調べる列名</param>
        public bool IsExistTableData(string tableName_, List<string> fieldList_)
        {
            DataTable table = this.T.Tables[tableName_];
            if (table == null)
            {
                return false;
            }
            List<DataColumn> columns = table.Columns.Cast<DataColumn>()
                .Where(column => fieldList_ == null ? column.ColumnName.StartsWith("C") : fieldList_.Contains(column.ColumnName))
                .ToList();
            return table.Rows.Cast<DataRow>().Any(row => columns.Any(column => HasValue(row[column].ToString())));
        }

        /// <summary>
        /// 空白でも 0 でもない値かどうか.
        /// </summary>
        private static bool HasValue(string value_)
        {
            decimal number;
            return value_.Trim() != "" && !(decimal.TryParse(value_, NumberStyles.Number, CultureInfo.InvariantCulture, out number) && number == 0);
        }
    }

    /// <summary>
    /// 単一項目の値.
    /// </summary>
    public class FieldValue
    {
        /// <summary>
        /// 値を生成します.
        /// </summary>
        /// <param name="value_">項目の文字列</param>
        public FieldValue(string value_)
        {
            this.S = value_;
        }

        /// <summary>
        /// 文字列.
        /// </summary>
        public string S { get; private set; }

        /// <summary>
        /// 数値. 数値でなければ 0 です.
        /// </summary>
        public decimal C
        {
            get
            {
                decimal value;
                return decimal.TryParse(this.S, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
            }
        }

        /// <summary>
        /// 整数 (小数部は切り捨て).
        /// </summary>
        public int I
        {
            get { return (int)this.C; }
        }
    }
}
