/*
 * Blanks out selected string properties of an object: a static map from entity type to
 * PropertyInfo list is filled once, and Set<RAW> writes an empty string into every listed property
 * of the given object. Only EMR_DOCUMENT, EMR_RECORD and EMR_DOCUMENT_GROUP are registered, with
 * one property each; objects of any other type are left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EMR.EFMODEL.Decorator
{
    public class DummyDecorator
    {
        /// <summary>
        /// PropertyInfo objects are resolved once at load, so Set only calls SetValue per object
        /// instead of looking properties up by name.
        /// </summary>
        private static Dictionary<Type, List<PropertyInfo>> properties = new Dictionary<Type, List<PropertyInfo>>();

        private static bool isLoaded = false;

        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void Load()
        {
            try
            {
                if (!isLoaded)
                {
                    LoadEmrDocument();
                    LoadEmrRecord();
                    LoadEmrDocumentGroup();
                    
                    isLoaded = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        public static void Set<RAW>(RAW raw)
        {
            try
            {
                Load();

                // The lookup uses typeof(RAW), the compile-time type argument, so Set<object>(doc)
                // finds no entry and changes nothing.
                if (properties.ContainsKey(typeof(RAW)))
                {
                    List<PropertyInfo> columnInfos = properties[typeof(RAW)];

                    if (columnInfos != null && columnInfos.Count > 0)
                    {
                        foreach (var info in columnInfos)
                        {
                            // Each value becomes "", not null; an exception here ends the loop and
                            // is swallowed, so later properties stay as they were.
                            info.SetValue(raw, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private static void LoadEmrDocument()
        {
            List<PropertyInfo> columnInfos = new List<PropertyInfo>();
            columnInfos.Add(typeof(DataModels.EMR_DOCUMENT).GetProperty("DOCUMENT_CODE"));

            properties[typeof(DataModels.EMR_DOCUMENT)] = columnInfos;
        }

        private static void LoadEmrDocumentGroup()
        {
            List<PropertyInfo> columnInfos = new List<PropertyInfo>();
            columnInfos.Add(typeof(DataModels.EMR_DOCUMENT_GROUP).GetProperty("VIR_PATH"));

            properties[typeof(DataModels.EMR_DOCUMENT_GROUP)] = columnInfos;
        }

        private static void LoadEmrRecord()
        {
            List<PropertyInfo> columnInfos = new List<PropertyInfo>();
            columnInfos.Add(typeof(DataModels.EMR_RECORD).GetProperty("RECORD_CODE"));

            properties[typeof(DataModels.EMR_RECORD)] = columnInfos;
        }
    }
}
