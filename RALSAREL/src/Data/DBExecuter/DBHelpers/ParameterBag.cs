/*
 * Collects named query parameters in a public list, turning null values into DBNull.Value. Entries
 * from AddNewParameter carry SpecialTypes.NA. Entries from AddNewParameterSpecialType carry an
 * explicit SpecialTypes value, which ParameterConverter reads when building array parameters.
 */
using System.Collections.Generic;

namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    public class ParameterBag
    {
        public List<ParameterContainer> ParameterSet;

        public ParameterBag()
        {
            ParameterSet = new List<ParameterContainer>();
        }

        /// <summary>
        /// A null value is stored as DBNull.Value, but IsNull is copied from IsValueNull in both
        /// branches. So AddNewParameter("id", null) records IsNull false unless true is passed.
        /// </summary>
        public void AddNewParameter(string ParameterName, object value, bool IsValueNull = false)
        {
            if (value != null)
            {
                ParameterSet.Add(new ParameterContainer()
                {
                    ParameterName = ParameterName,
                    ParameterValue = value,
                    IsNull = IsValueNull,
                    DataType = SpecialTypes.NA
                });
            }
            else
            {
                ParameterSet.Add(new ParameterContainer()
                {
                    ParameterName = ParameterName,
                    ParameterValue = System.DBNull.Value,
                    IsNull = IsValueNull,
                    DataType = SpecialTypes.NA
                });
            }
        }

        /// <summary>
        /// The parameterType argument becomes the parameter's name. IsNull is derived here: true
        /// only when value is null.
        /// </summary>
        public void AddNewParameterSpecialType(string parameterType, object value, SpecialTypes dataType)
        {
            if (value != null)
            {
                ParameterSet.Add(new ParameterContainer()
                {
                    ParameterName = parameterType,
                    ParameterValue = value,
                    IsNull = false,
                    DataType = dataType
                });
            }
            else
            {
                ParameterSet.Add(new ParameterContainer()
                {
                    ParameterName = parameterType,
                    ParameterValue = System.DBNull.Value,
                    IsNull = true,
                    DataType = dataType
                });
            }
        }

    }
}
