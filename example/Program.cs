/*
 * Runs sample.sql against the database, then reads one treatment's documents from the document
 * view and the first document's signs from the sign table, printing both to the console. Both
 * managers are given the same CommonParam, and the console shows its exception flag and bug codes
 * when no documents come back.
 */
using EMR.Database;
using EMR.EFMODEL.DataModels;
using EMR.GetManager.GetDocumentBO.EmrDocument.V;
using EMR.GetManager.GetDocumentBO.EmrSign.Ev;
using EMR.GetManager.Manager;
using Inventec.Core;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IO;

namespace EMR.Example
{
    /// <summary>
    /// Loads the sample (sample.sql, safe to load again), then reads one treatment's documents and the
    /// first document's signs through the managers, as a caller does. Argument: a treatment code.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            using (EmrContext db = new EmrContext())
            {
                // The file text goes to ExecuteSqlRaw unchanged; a failing statement throws out of
                // Main before any read.
                db.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample.sql")));
            }
            // Without an argument the sample's treatment code is used.
            string treatmentCode = args.Length > 0 ? args[0] : "TSAMPLE01";

            CommonParam param = new CommonParam();
            // Sorting by ID ascending fixes the order, so documents[0] below is the lowest-ID
            // document of the treatment.
            List<V_EMR_DOCUMENT> documents = new EmrDocumentGetManager(param).GetView<List<V_EMR_DOCUMENT>>(
                new EmrDocumentViewFilterQuery { TREATMENT_CODE__EXACT = treatmentCode, ORDER_FIELD = "ID", ORDER_DIRECTION = "ASC" });
            // A null or empty result both land here; the param then shows whether a failure,
            // rather than an unknown treatment, caused it.
            if (documents == null || documents.Count == 0)
            {
                Console.WriteLine("No documents found for treatment {0}.", treatmentCode);
                if (param.HasException) Console.WriteLine("HasException");
                if (param.BugCodes.Count > 0) Console.WriteLine("Bug codes: {0}", string.Join(", ", param.BugCodes));
                return;
            }
            Console.WriteLine("Documents of treatment {0}:", treatmentCode);
            foreach (V_EMR_DOCUMENT d in documents)
            {
                Console.WriteLine("  {0} {1} {2} | {3} | {4}", d.ID, d.DOCUMENT_CODE, d.DOCUMENT_NAME, d.DOCUMENT_TYPE_NAME, d.VIR_PATIENT_NAME);
            }

            // The signs are read from EMR_SIGN by the first document's ID and sorted by NUM_ORDER
            // ascending.
            List<EMR_SIGN> signs = new EmrSignGetManager(param).Get<List<EMR_SIGN>>(
                new EmrSignFilterQuery { DOCUMENT_ID = documents[0].ID, ORDER_FIELD = "NUM_ORDER", ORDER_DIRECTION = "ASC" });
            Console.WriteLine("Signs of document {0}:", documents[0].DOCUMENT_CODE);
            foreach (EMR_SIGN s in signs ?? new List<EMR_SIGN>())
            {
                // A null SIGN_TIME is printed as not signed.
                Console.WriteLine("  {0} {1} {2} {3}", s.NUM_ORDER, s.LOGINNAME, s.USERNAME, s.SIGN_TIME.HasValue ? "signed " + s.SIGN_TIME : "not signed");
            }
        }
    }
}
