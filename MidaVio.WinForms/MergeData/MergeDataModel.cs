/*
 * Moves data between two databases through a text file. Export writes every Tag, Holder, HolderTag
 * and Provision row as a JSON block, and Import reads such a file and merges it into the local
 * context. The file's numeric ids only link records within the file, so Import matches records to
 * local rows by Tag.Serial and Holder.UniqueCode, and matches provisions by holder, tag and
 * creation time. Import runs in a fixed order: it creates or updates tags and holders and saves
 * them first, then updates tag state, holder-tag links and provisions and saves those together.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using MidaVio.EF;

namespace MidaVio.WinForms.MergeData
{
    public class MergeDataModel
    {
        /// <summary>
        /// Marks the end of each record block; Import compares whole lines against it, so it must
        /// sit alone on its line.
        /// </summary>
        private const string _separatorLine = "--$$BlockSeparator$$--";

        private MidaVioContext _db;
        private string _fileName = string.Empty;

        /// <summary>
        /// The same file path is used by both Import and Export; the context is only used here,
        /// never disposed.
        /// </summary>
        public MergeDataModel(string fileName, MidaVioContext dbContext)
        {
            _fileName = fileName;
            _db = dbContext;
        }

        /// <summary>
        /// Buffers lines until a separator line, then decodes the buffered block into one entity
        /// chosen by the class name in its header. Blocks with any other class name are read and
        /// dropped, and lines after the last separator are ignored.
        /// </summary>
        public bool Import(out string errorMessage)
        {
            bool result = true;
            errorMessage = string.Empty;
            StringBuilder sb = new StringBuilder();

            List<Holder> listHolders = new List<Holder>();
            List<Tag> listTags = new List<Tag>();
            List<HolderTag> listHolderTags = new List<HolderTag>();
            List<Provision> listProvisions = new List<Provision>();

            using (StreamReader sr = new StreamReader(_fileName))
            {
                string currentLine;
                List<string> lines = new List<string>();
                while ((currentLine = sr.ReadLine()) != null)
                {
                    if (currentLine == _separatorLine)
                    {
                        // The header has the form <Class=NameEndClass>; for
                        // <Class=TagEndClass>{...} the mark is at index 10, so the first 19
                        // characters (10 plus the 9 of "EndClass>") are the header and the rest of
                        // the line begins the JSON.
                        var classNameEndMark = lines[0].IndexOf("EndClass>");
                        var classNameWrapped = lines[0].Substring(0, classNameEndMark + 9);
                        lines[0] = lines[0].Remove(0, classNameEndMark + 9);
                        var jsonString = string.Empty;
                        // Joins the block's lines with no line breaks between them to rebuild one
                        // JSON text.
                        lines.ForEach(str => jsonString = jsonString + str);
                        // Dropping the 7 characters of "<Class=" and the trailing 9 of "EndClass>"
                        // leaves the bare name, Tag in the example above.
                        var objectClassName = classNameWrapped.Remove(0, 7);
                        objectClassName = objectClassName.Remove(objectClassName.Length - 9);

                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
                        {

                            if (objectClassName == "Tag")
                            {
                                Tag obj = new DataContractJsonSerializer(typeof(Tag)).ReadObject(ms) as Tag;
                                listTags.Add(obj);
                            }
                            else if (objectClassName == "Holder")
                            {
                                Holder obj = new DataContractJsonSerializer(typeof(Holder)).ReadObject(ms) as Holder;
                                listHolders.Add(obj);
                            }
                            else if (objectClassName == "HolderTag")
                            {
                                HolderTag obj = new DataContractJsonSerializer(typeof(HolderTag)).ReadObject(ms) as HolderTag;
                                listHolderTags.Add(obj);
                            }
                            else if (objectClassName == "Provision")
                            {
                                Provision provision = new DataContractJsonSerializer(typeof(Provision)).ReadObject(ms) as Provision;
                                listProvisions.Add(provision);
                            }
                            ms.Close();
                        }

                        lines.Clear();
                    }
                    else
                    {
                        lines.Add(currentLine);
                    }
                }
            }

            // Missing tags and holders are added and saved before the later steps, which look
            // these rows up in the database by Serial or UniqueCode and use their local ids.
            UpdateTagBasicDetails(listTags);
            UpdateHolderBasicDetails(listHolders);

            _db.SaveChanges();

            // Both steps read the rows saved above; their own changes are saved together by the
            // next call.
            UpdateTagStateAndHolderTags(listHolders, listTags, listProvisions, listHolderTags);
            UpdateHolderProvisions(listHolders, listTags, listProvisions);

            _db.SaveChanges();

            errorMessage = sb.ToString();
            return result;
        }

        /// <summary>
        /// Replays the file's provisions oldest first. Each provision's file ids are resolved
        /// through the file lists to its holder and tag, and those to local rows by UniqueCode and
        /// Serial.
        /// </summary>
        void UpdateHolderProvisions(List<Holder> listHolders, List<Tag> listTags, List<Provision> listProvisions)
        {
            var provisionsRemote = listProvisions
                .OrderBy(provOrder => provOrder.Created)
                .ToList();

            provisionsRemote.ForEach(provRemote =>
            {
                Holder holderRemote = listHolders.Where(holdRem => holdRem.HolderId == provRemote.HolderId).FirstOrDefault();
                Holder holderLocal = _db.Holders.Where(holdLocal => holdLocal.UniqueCode == holderRemote.UniqueCode).FirstOrDefault();
                Tag tagRemote = listTags.Where(tagRem => tagRem.TagId == provRemote.TagId).FirstOrDefault();
                Tag tagLocal = _db.Tags.Where(tagLoc => tagLoc.Serial == tagRemote.Serial).FirstOrDefault();

                // The matching local provision is the one for the same holder and tag pair, created
                // at the same time (the file keeps milliseconds). Its opening fields are set only
                // when it is created, while its closing fields and state always take the file's values.
                var provLocal = _db.Provisions
                    .Where(provLoc => provLoc.HolderId == holderLocal.HolderId && provLoc.TagId == tagLocal.TagId
                        && provLoc.Created > provRemote.Created.AddMilliseconds(-1) && provLoc.Created < provRemote.Created.AddMilliseconds(1))
                    .FirstOrDefault();

                // A new provision takes the local holder and tag ids, never the file's.
                if (provLocal == null)
                {
                    provLocal = new Provision();
                    _db.Provisions.Add(provLocal);
                    provLocal.Created = provRemote.Created;
                    provLocal.HolderId = holderLocal.HolderId;
                    provLocal.TagId = tagLocal.TagId;
                    provLocal.OpenProvisionType = provRemote.OpenProvisionType;
                }

                provLocal.CloseProvisionType = provRemote.CloseProvisionType;
                provLocal.Closed = provRemote.Closed;
                provLocal.ProvisionState = provRemote.ProvisionState;
            });
        }

        /// <summary>
        /// For each local tag that also appears in the file, compares the tag's latest provision in
        /// the file with its latest local one. Only when the file's provision is newer does the tag
        /// take the file's state and holder link.
        /// </summary>
        void UpdateTagStateAndHolderTags(List<Holder> listHolders, List<Tag> listTags, List<Provision> listProvisions, List<HolderTag> listHolderTags)
        {
            var tagsLocal = _db.Tags.ToList();

            tagsLocal.ForEach(tagLocal =>
            {
                var tagRemote = listTags.Where(tagRem => tagRem.Serial == tagLocal.Serial).FirstOrDefault();

                if (tagRemote != null)
                {
                    var provisionRemote = listProvisions
                        .Where(provRem => provRem.TagId == tagRemote.TagId)
                        .OrderBy(orb => orb.Created)
                        .LastOrDefault();

                    // Loads all provisions into memory before filtering, once for every matched
                    // tag.
                    var provisionLocal = _db.Provisions
                        .ToList()
                        .Where(provLoc => provLoc.TagId == tagLocal.TagId)
                        .OrderBy(orb => orb.Created)
                        .LastOrDefault();

                    // The file wins when the tag has no local provision, when the file's latest
                    // was created later, or, at equal creation times, when only the file's is
                    // closed or both are closed and the file's closed later. Example: both created
                    // at 10:00, local Closed null, file Closed 11:00 gives true; local closed
                    // 11:00 and file closed 10:30 gives false.
                    if (provisionRemote != null && (provisionLocal == null || provisionRemote.Created > provisionLocal.Created || ((provisionRemote.Created == provisionLocal.Created) && ((provisionLocal.Closed == null && provisionRemote.Closed != null) || (provisionLocal.Closed != null && provisionRemote.Closed != null && provisionLocal.Closed < provisionRemote.Closed)))))
                    {
                        // Change tagstate only if provision remote is bigger than provision local or 
                        // there is no provision for this tag in local.
                        tagLocal.TagState = tagRemote.TagState;

                        // Only the first local link and the first file link for the tag are
                        // examined.
                        var htagLocal = _db.HolderTags
                            .Where(holdTagLoc => holdTagLoc.TagId == tagLocal.TagId)
                            .FirstOrDefault();

                        var holderTagRemote = listHolderTags
                            .Where(holdTagRem => holdTagRem.TagId == tagRemote.TagId)
                            .FirstOrDefault();

                        Holder holderLocal = null;
                        Holder holderRemote = null;

                        if (holderTagRemote != null)
                        {
                            holderRemote = listHolders
                                .Where(holdRem => holdRem.HolderId == holderTagRemote.HolderId)
                                .FirstOrDefault();
                        }

                        // The local holder comes from the existing local link if there is one,
                        // otherwise from the file's holder matched by UniqueCode.
                        if (htagLocal != null)
                        {
                            holderLocal = _db.Holders
                                .Where(holdLoc => holdLoc.HolderId == htagLocal.HolderId)
                                .FirstOrDefault();
                        }
                        else if (holderRemote != null)
                        {
                            holderLocal = _db.Holders
                                .Where(holdLoc => holdLoc.UniqueCode == holderRemote.UniqueCode)
                                .FirstOrDefault();
                        }

                        // With no link in the file, the local link is removed. A file link is
                        // added when the tag has no local link, or replaces the local one when the
                        // holders' UniqueCodes differ. With neither link, nothing changes.
                        if (htagLocal != null && holderTagRemote == null)
                        {
                            _db.HolderTags.Remove(htagLocal);
                        }
                        else if (holderTagRemote != null)
                        {
                            if (htagLocal == null || (htagLocal != null && holderLocal.UniqueCode != holderRemote.UniqueCode))
                            {
                                if (htagLocal != null)
                                {
                                    _db.HolderTags.Remove(htagLocal);
                                    // The tag moves to the file's holder, not back to the local one.
                                    holderLocal = _db.Holders
                                        .Where(holdLoc => holdLoc.UniqueCode == holderRemote.UniqueCode)
                                        .FirstOrDefault();
                                }

                                var newTagHolder = new HolderTag();
                                newTagHolder.TagId = tagLocal.TagId;
                                newTagHolder.HolderId = holderLocal.HolderId;
                                _db.HolderTags.Add(newTagHolder);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Adds only tags whose Serial is not yet local; an existing tag's state changes only in
        /// the provision comparison done later.
        /// </summary>
        void UpdateTagBasicDetails(List<Tag> listTags)
        {
            listTags.ForEach(tagSource =>
            {
                var tagTarget = _db.Tags.Where(tagTargetPotential => tagTargetPotential.Serial == tagSource.Serial).FirstOrDefault();

                if (tagTarget == null)
                {
                    tagTarget = new Tag();
                    tagTarget.Serial = tagSource.Serial;
                    tagTarget.TagState = tagSource.TagState;
                    tagTarget.Created = tagSource.Created;

                    _db.Tags.Add(tagTarget);
                }
            });
        }

        /// <summary>
        /// Adds holders unknown by UniqueCode. A known holder takes the file's name and contact
        /// fields only when the file's LastUpdateDate is later, so equal dates keep the local
        /// values; its Created and UniqueCode never change.
        /// </summary>
        void UpdateHolderBasicDetails(List<Holder> listHolders)
        {
            listHolders.ForEach(holderSource =>
            {
                var holderTarget = _db.Holders.Where(holderTargetPotential => holderTargetPotential.UniqueCode == holderSource.UniqueCode).FirstOrDefault();

                if (holderTarget == null)
                {
                    holderTarget = new Holder();
                    holderTarget.FirstName = holderSource.FirstName;
                    holderTarget.LastName = holderSource.LastName;
                    holderTarget.Address = holderSource.Address;
                    holderTarget.Email = holderSource.Email;
                    holderTarget.Phone = holderSource.Phone;
                    holderTarget.Created = holderSource.Created;
                    holderTarget.LastUpdateDate = holderSource.LastUpdateDate;
                    holderTarget.UniqueCode = holderSource.UniqueCode;

                    _db.Holders.Add(holderTarget);
                }
                else
                {
                    if (holderTarget.LastUpdateDate < holderSource.LastUpdateDate)
                    {
                        holderTarget.LastUpdateDate = holderSource.LastUpdateDate;
                        holderTarget.FirstName = holderSource.FirstName;
                        holderTarget.LastName = holderSource.LastName;
                        holderTarget.Address = holderSource.Address;
                        holderTarget.Email = holderSource.Email;
                        holderTarget.Phone = holderSource.Phone;
                    }
                }
            });
        }

        /// <summary>
        /// Deletes the file, then appends one block per row, in the order tags, holders,
        /// holder-tags, provisions. Import collects all blocks before applying them, so it does not
        /// depend on that order. Any exception returns false with its message.
        /// </summary>
        public bool Export(out string errorMessage)
        {
            bool result = true;
            try
            {
                errorMessage = string.Empty;
                File.Delete(_fileName);

                _db.Tags.ToList().ForEach(tag => { SerializeDataToJson(tag); });
                _db.Holders.ToList().ForEach(hol => { SerializeDataToJson(hol); });
                _db.HolderTags.ToList().ForEach(holTag => { SerializeDataToJson(holTag); });
                _db.Provisions.ToList().ForEach(prov => { SerializeDataToJson(prov); });
            }
            catch (Exception ex)
            {
                result = false;
                errorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Writes the header &lt;Class=TypeNameEndClass&gt;, the JSON directly after it on the same
        /// line, then a newline and the separator line, which is the exact shape Import parses. The
        /// type name comes from GetType, so it must equal one of the four names Import checks.
        /// </summary>
        void SerializeDataToJson(object dataEntityInstance)
        {
            var js = new DataContractJsonSerializer(dataEntityInstance.GetType());
            string stringToStore = string.Empty;

            using (MemoryStream sWriter = new MemoryStream())
            {
                js.WriteObject(sWriter, dataEntityInstance);
                var bufferToFile = sWriter.ToArray();
                sWriter.Close();

                stringToStore = $"<Class={dataEntityInstance.GetType().Name}EndClass>" + Encoding.UTF8.GetString(bufferToFile, 0, bufferToFile.Length) + Environment.NewLine + _separatorLine;
            }

            // The file is opened and appended to once per row.
            AppendListOfLinesToFile(_fileName, new List<string>() { stringToStore });
        }

        void AppendListOfLinesToFile(string outputFilePath, List<string> linesWithSeparator)
        {
            bool fileReadyToAppend = false;
            int attempts = 0;
            // Retries twice, after a short pause, while the file raises IOException. The third
            // one, and other exceptions, go up to Export.
            while (!fileReadyToAppend)
            {
                try
                {
                    File.AppendAllLines(outputFilePath, linesWithSeparator);
                    fileReadyToAppend = true;
                }
                catch (IOException) when (++attempts < 3)
                {
                    fileReadyToAppend = false;
                    System.Threading.Thread.Sleep(200);
                }
            }
        }
    }
}
