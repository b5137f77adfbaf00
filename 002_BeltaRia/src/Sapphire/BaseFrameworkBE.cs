using System;
using System.Data;
using System.Windows.Forms;

namespace Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE
{
    /// <summary>
    /// Sort orders a drop-down query may ask for.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending,
        DESC,
        DESCENDING,
        Ascending_OnName,
        Descending_OnName,
        Ascending_OnID,
        Descending_OnID,
        NoSort,
        Ascending_OnCustomSortField,
        Descending_OnCustomSortField
    }

    /// <summary>
    /// What a combo box is filled with: the control, the source table or query and its key and text fields.
    /// </summary>
    public class LoadDropDown
    {
        public ComboBox ComboBoxControlName { get; set; }
        public string TableName { get; set; }
        public string KeyFieldName { get; set; }
        public string FieldName { get; set; }
        public string DescriptionFieldName { get; set; }
        public string DelimiterCharacter { get; set; }
        public string Condition { get; set; }
        public string CustomSortField { get; set; }
        public int IncludeId { get; set; }
        public SortOrder SortOrderObject { get; set; }
        public bool DisplayDefaultTextAsAll { get; set; }
        public bool IsBothSelectAndAllRequired { get; set; }
        public bool IsSelectNotRequired { get; set; }
    }

    /// <summary>
    /// The user who is logged in.
    /// </summary>
    public class LoggedInUser
    {
        public string DisplayTitle { get; set; }
        public long UserId { get; set; }
        public int OrgId { get; set; }
    }

    /// <summary>
    /// One named parameter of a stored procedure call.
    /// </summary>
    public class DataParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public DbType DataType { get; set; }
    }
}
