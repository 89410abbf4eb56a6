// Stand-in for the outside Inventec framework (Inventec.Backend.MANAGER): only the members this project calls.
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Inventec.Backend.MANAGER
{
    public class BusinessBase
    {
        protected CommonParam param;

        public BusinessBase() : this(new CommonParam())
        {
        }

        public BusinessBase(CommonParam param)
        {
            this.param = param ?? new CommonParam();
        }

        public string ClassName
        {
            get { return this.GetType().Name; }
        }

        internal CommonParam Param
        {
            get { return this.param; }
        }

        /// <summary>
        /// Takes the caller's paging and outcome so far before this object runs.
        /// </summary>
        public void CopyCommonParamInfoGet(CommonParam source)
        {
            if (source == null) return;
            param.Start = source.Start;
            param.Limit = source.Limit;
            param.Count = source.Count;
            param.HasException = source.HasException;
            param.BugCodes = new List<string>(source.BugCodes);
        }

        protected bool IsNotNullOrEmpty<T>(ICollection<T> list)
        {
            return list != null && list.Count > 0;
        }
    }

    public class ManagerBase
    {
        protected CommonParam param;

        public ManagerBase(CommonParam param)
        {
            this.param = param ?? new CommonParam();
        }

        protected bool IsNotNull(object data)
        {
            return data != null;
        }

        /// <summary>
        /// Hands the business object's outcome back to the manager's param.
        /// </summary>
        protected void CopyCommonParamInfo(BusinessBase business)
        {
            if (business == null) return;
            CommonParam source = business.Param;
            param.Count = source.Count;
            param.HasException = param.HasException || source.HasException;
            foreach (string code in source.BugCodes)
            {
                if (!param.BugCodes.Contains(code)) param.BugCodes.Add(code);
            }
        }
    }

    public class OrderProcessorBase
    {
        /// <summary>
        /// The name of T's property that the caller asked for (any case), else null.
        /// </summary>
        public string GetOrderField<T>(string orderField)
        {
            if (string.IsNullOrWhiteSpace(orderField)) return null;
            PropertyInfo property = typeof(T).GetProperty(orderField.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null ? null : property.Name;
        }

        /// <summary>
        /// "ASC" or "DESC" in any case, else null.
        /// </summary>
        public string GetOrderDirection(string orderDirection)
        {
            if (string.IsNullOrWhiteSpace(orderDirection)) return null;
            string direction = orderDirection.Trim().ToUpperInvariant();
            return direction == "ASC" || direction == "DESC" ? direction : null;
        }
    }
}
