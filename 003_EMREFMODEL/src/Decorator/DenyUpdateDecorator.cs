/*
 * Maps each of 20 entity types to a list of column names and hands that list out through Get<RAW>.
 * The map is static and filled lazily: the first Get calls Load, which runs every per-type loader
 * under a lock and then sets isLoaded, so later calls go straight to the lookup. Every registered
 * type gets CREATOR, APP_CREATOR and CREATE_TIME; EMR_DOCUMENT_GROUP also gets VIR_PATH. Types not
 * in the map yield null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EMR.EFMODEL.Decorator
{
    public class DenyUpdateDecorator
    {
        /// <summary>
        /// Shared by all callers for the process lifetime; keys are exact entity types, and values
        /// are the name lists, which are returned as they are.
        /// </summary>
        private static Dictionary<Type, List<string>> properties = new Dictionary<Type, List<string>>();

        /// <summary>
        /// Set only after every loader has run, so a failure part way leaves it false and the next
        /// Get retries the whole load.
        /// </summary>
        private static bool isLoaded = false;

        /// <summary>
        /// Synchronized on a static method locks on the class's Type object, so concurrent first
        /// calls run the loaders one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void Load()
        {
            try
            {
                // Checked inside the lock, so a thread that waited for another's load sees true
                // and returns without reloading.
                if (!isLoaded)
                {
                    // Loader order does not matter: each writes only its own key with a freshly
                    // built list.
                    LoadEmrDocument();
                    LoadEmrDocumentType();
                    LoadEmrSign();
                    LoadEmrSigner();
                    LoadEmrTreatment();
                    LoadEmrVersion();
                    LoadEmrViewer();

                    LoadEmrBusiness();
                    LoadEmrFlow();
                    LoadEmrRecord();
                    LoadEmrRecordData();
                    LoadEmrRecordType();
                    LoadEmrSignerFlow();
                    LoadEmrRelation();
                    LoadEmrConfig();

                    LoadEmrDevice();
                    LoadEmrDocumentGroup();
                    LoadEmrDocumentContent();

                    LoadEmrSignTemp();
                    LoadEmrSignOrder();

                    isLoaded = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the stored list for exactly typeof(RAW), or null when that type is unregistered
        /// or the load threw; for example Get&lt;EMR_VIEWER&gt;() gives the three audit names while
        /// Get&lt;V_EMR_VIEWER&gt;() gives null.
        /// </summary>
        public static List<string> Get<RAW>()
        {
            try
            {
                // Called on every Get; after the first success it only takes the lock and checks
                // the flag.
                Load();

                if (properties.ContainsKey(typeof(RAW)))
                {
                    // The same List instance is returned each time, so anything a caller adds to
                    // or removes from it changes the result of every later Get for that type.
                    return properties[typeof(RAW)];
                }
            }
            catch (Exception ex)
            {
            }

            // Callers must handle null, since unregistered types and caught exceptions both end
            // here.
            return null;
        }

        private static void LoadEmrSignTemp()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            // Assignment through the indexer, not Add, lets a retried Load overwrite an entry that
            // an earlier failed attempt already stored instead of throwing a duplicate-key error.
            properties[typeof(DataModels.EMR_SIGN_TEMP)] = columnNames;
        }

        private static void LoadEmrSignOrder()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            // EMR_SIGN_ORDER, not V_EMR_SIGN_ORDER, is the key; the lookup matches the exact Type,
            // so a class with the same property names gets no entry.
            properties[typeof(DataModels.EMR_SIGN_ORDER)] = columnNames;
        }

        private static void LoadEmrDevice()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_DEVICE)] = columnNames;
        }

        private static void LoadEmrConfig()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_CONFIG)] = columnNames;
        }

        private static void LoadEmrBusiness()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_BUSINESS)] = columnNames;
        }

        private static void LoadEmrDocument()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_DOCUMENT)] = columnNames;
        }

        private static void LoadEmrDocumentContent()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_DOCUMENT_CONTENT)] = columnNames;
        }

        private static void LoadEmrDocumentGroup()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            // VIR_PATH is the only extra name in the whole map; EMR_DOCUMENT_GROUP is also the
            // type whose VIR_PATH DummyDecorator blanks.
            columnNames.Add("VIR_PATH");
            properties[typeof(DataModels.EMR_DOCUMENT_GROUP)] = columnNames;
        }

        private static void LoadEmrDocumentType()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_DOCUMENT_TYPE)] = columnNames;
        }

        private static void LoadEmrFlow()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_FLOW)] = columnNames;
        }

        private static void LoadEmrRecord()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_RECORD)] = columnNames;
        }

        private static void LoadEmrRecordData()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_RECORD_DATA)] = columnNames;
        }

        private static void LoadEmrRecordType()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_RECORD_TYPE)] = columnNames;
        }

        private static void LoadEmrRelation()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_RELATION)] = columnNames;
        }

        private static void LoadEmrSign()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_SIGN)] = columnNames;
        }

        private static void LoadEmrSigner()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_SIGNER)] = columnNames;
        }

        private static void LoadEmrSignerFlow()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_SIGNER_FLOW)] = columnNames;
        }

        private static void LoadEmrTreatment()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_TREATMENT)] = columnNames;
        }

        private static void LoadEmrVersion()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_VERSION)] = columnNames;
        }

        private static void LoadEmrViewer()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("CREATOR");
            columnNames.Add("APP_CREATOR");
            columnNames.Add("CREATE_TIME");
            properties[typeof(DataModels.EMR_VIEWER)] = columnNames;
        }
    }
}
