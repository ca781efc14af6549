/*
 * Two [Serializable] holders, one wrapping a List<object> and one a List<Type>, each through a
 * property over a private field.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.BaseClasses
{
    [Serializable()]
    public class LogObjects
    {
        /// <summary>
        /// No initializer, so the list is null until set; under binary serialization every element
        /// must itself be serializable.
        /// </summary>
        private List<object> _objectList;
        public List<object> ObjectList
        {
            get
            {
                return this._objectList;
            }
            set
            {
                this._objectList = value;
            }
        }
    }

    [Serializable()]
    public class LogObjectTypes
    {
        private List<Type> _typeList;
        public List<Type> TypeList
        {
            get
            {
                return this._typeList;
            }
            set
            {
                this._typeList = value;
            }
        }
    }
}
