/*
 * Converts merge options between JSON text and BraberioMergeOptions with Newtonsoft.Json, so
 * options can be stored as text and read back. Reading never throws: it falls back to default
 * options when the input is empty or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using LegalPdf.Model;
using Newtonsoft.Json;

namespace LegalPdf.Helper
{
    public class BraberioHelper
    {
        public static BraberioMergeOptions DesrializeMergeOptions(string json)
        {
            try
            {
                // Null or empty input gets explicit defaults: empty document lists, images fitted
                // to A4, a table of contents rendered via docx, all other render flags off, and
                // both position values at 0.
                if (string.IsNullOrEmpty(json)) return new BraberioMergeOptions()
                {
                    DocumentEnumbers = new List<string>(),
                    DocumentNames = new List<string>(),
                    ImageFitInA4Page = true,
                    RenderDocViaMsWord = false,
                    PageDividerIsDocTitle = false,
                    RenderPageDivider = false,
                    RenderPageNumbers = false,
                    RenderTOC = false,
                    RenderTOCWithDocx = true,
                    RenderPageNumberPosition = 0,
                    RenderAppendixHeaderPosition = 0
                };
                // Properties missing from the JSON keep the model's own initial values, not the
                // defaults above, and the JSON text null yields null.
                return JsonConvert.DeserializeObject<BraberioMergeOptions>(json);
            }
            catch (Exception ex)
            {
                // Malformed JSON gets the same defaults as empty input, except ImageFitInA4Page,
                // which stays at the model's initial value.
                return new BraberioMergeOptions()
                {
                    DocumentEnumbers = new List<string>(),
                    DocumentNames = new List<string>(),
                    RenderDocViaMsWord = false,
                    PageDividerIsDocTitle = false,
                    RenderPageDivider = false,
                    RenderPageNumbers = false,
                    RenderTOC = false,
                    RenderTOCWithDocx = true,
                    RenderPageNumberPosition = 0,
                    RenderAppendixHeaderPosition = 0,
                };
            }
        }


        public static string SerializeMergeOptions(BraberioMergeOptions data)
        {
            // Indented output keeps the stored options readable, and DesrializeMergeOptions can
            // read it back.
            return JsonConvert.SerializeObject(data, Formatting.Indented);
        }
    }
}
