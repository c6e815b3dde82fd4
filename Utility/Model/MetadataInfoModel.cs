/*
 * Describes one update entry with its identifiers, revision, status, type, text fields, category
 * list and publication date.
 */
using System;
using System.Collections.Generic;

namespace Utility.Model
{
    public class MetadataInfoModel
    {
        /// <summary>
        /// Identifiers are kept as strings, so no GUID parsing or format check happens here.
        /// </summary>
        public string UpdateGuid { get; set; }
        public int RevisionNumber { get; set; }
        public string UpdateStatus { get; set; }
        public string UpdateType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string MoreInfoUrl { get; set; }
        public string KbArticleId { get; set; }
        /// <summary>
        /// Null until assigned, so readers must allow for a missing list.
        /// </summary>
        public List<string> CategoryGuid { get; set; }
        /// <summary>
        /// If never set this stays DateTime.MinValue.
        /// </summary>
        public DateTime PublishedDate { get; set; }
        public string ClassificationGUID { get; set; }
    }
}
