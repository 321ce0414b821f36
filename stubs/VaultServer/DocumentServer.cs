// Stand-in for the document server's DocumentService: one root folder and its UNC path, files with their versions,
// contents, check-out state, associations, BOMs and visualization attachments, file naming and numbering schemes, in
// memory.
// A request it refuses throws ArgumentException or InvalidOperationException, which SoapHost answers as a SOAP fault.
namespace VaultServer {
    using System;
    using System.Collections.Generic;
    using MemoryStream = System.IO.MemoryStream;
    using System.Linq;
    using Vault10WebServices.VaultDocumentService;

    public class DocumentServer {
        // The basic search property definitions: id, name and how a file version holds it.
        static readonly Dictionary<long, Func<File, string>> Properties = new Dictionary<long, Func<File, string>> {
            { 1, f => f.Name }, { 2, f => f.Comment }, { 3, f => f.FileClass.ToString() }, { 4, f => f.Hidden.ToString() } };

        readonly long maximumFileSize;
        readonly Dictionary<long, Folder> folders = new Dictionary<long, Folder>();
        readonly Dictionary<long, string> uncPaths = new Dictionary<long, string>();
        readonly Dictionary<long, List<File>> masters = new Dictionary<long, List<File>>();   // versions, oldest first
        readonly Dictionary<long, File> versions = new Dictionary<long, File>();
        readonly Dictionary<long, byte[]> contents = new Dictionary<long, byte[]>();
        readonly Dictionary<long, BOM> boms = new Dictionary<long, BOM>();
        readonly Dictionary<long, FileAssocParam[]> links = new Dictionary<long, FileAssocParam[]>();
        readonly Dictionary<long, long> attachments = new Dictionary<long, long>();      // version -> visualization file version
        readonly Dictionary<Guid, MemoryStream> uploads = new Dictionary<Guid, MemoryStream>();
        readonly List<FileNmngSchm> namingSchemes = new List<FileNmngSchm>();
        readonly Dictionary<long, HashSet<string>> reserved = new Dictionary<long, HashSet<string>>();
        readonly List<NumSchm> numberingSchemes = new List<NumSchm>();
        readonly Dictionary<long, int> counters = new Dictionary<long, int>();
        bool blockExplorerDesignFileCheckin;
        BreakDesignVisualizationLinkCommandList breakDesignVisualizationLinkCommands;
        long nextId = 1;

        public DocumentServer(long maximumFileSize) {
            this.maximumFileSize = maximumFileSize;
            var root = new Folder { Id = this.nextId++, Name = "$", FullName = "$" };
            this.folders[root.Id] = root;
        }

        long RootFolderId {
            get { return this.folders.Keys.First(); }
        }

        // --- server-wide settings

        public bool GetBlockExplorerDesignFileCheckin() {
            return this.blockExplorerDesignFileCheckin;
        }

        public void SetBlockExplorerDesignFileCheckin(bool blockCheckin) {
            this.blockExplorerDesignFileCheckin = blockCheckin;
        }

        public void SetBreakDesignVisualizationLinkCommandList(BreakDesignVisualizationLinkCommandList commandList) {
            this.breakDesignVisualizationLinkCommands = commandList;
        }

        // --- folders

        public Folder UpdateFolderName(long folderId, string folderName) {
            Folder folder = this.Folder(folderId);
            if (string.IsNullOrWhiteSpace(folderName) || folderName.IndexOfAny(new[] { '/', '\\' }) >= 0)
                throw new ArgumentException("'" + folderName + "' is not a folder name.");
            folder.Name = folderName;
            folder.FullName = folderName;   // the root is the only folder
            return folder;
        }

        public Folder UpdateFolderUNCPath(long folderId, string uncPath) {
            Folder folder = this.Folder(folderId);
            this.uncPaths[folder.Id] = uncPath;
            return folder;
        }

        public FolderDelRestric[] GetFolderDeleteRestrictionsById(long folderId) {
            Folder folder = this.Folder(folderId);
            var restrictions = this.masters.Values.Select(m => m.Last()).Where(f => f.FolderId == folderId && f.CheckedOut)
                .Select(f => new FolderDelRestric { Code = "FileCheckedOut", Name = f.Name }).ToList();
            if (folderId == this.RootFolderId)
                restrictions.Insert(0, new FolderDelRestric { Code = "RootFolder", Name = folder.Name });
            return restrictions.ToArray();
        }

        public FolderDelRestricArray[] GetFolderDeleteRestrictionsByIds(long[] folderIds) {
            return folderIds.Select(id => new FolderDelRestricArray { FolderId = id, FolderDelRestrics = this.GetFolderDeleteRestrictionsById(id) }).ToArray();
        }

        // --- add, upload, check in, check out

        public Guid UploadFilePart(Guid uploadIdentifier, byte[] filePart) {
            if (uploadIdentifier == Guid.Empty)
                this.uploads[uploadIdentifier = Guid.NewGuid()] = new MemoryStream();
            MemoryStream upload = this.Upload(uploadIdentifier);
            filePart = filePart ?? new byte[0];
            this.CheckSize(upload.Length + filePart.Length);
            upload.Write(filePart, 0, filePart.Length);
            return uploadIdentifier;
        }

        public File AddFile(long folderId, string fileName, string comment, DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, byte[] fileContents) {
            this.Folder(folderId);
            this.CheckName(folderId, fileName, 0);
            long masterId = this.nextId++;
            this.masters[masterId] = new List<File>();
            return this.AddVersion(masterId, folderId, fileName, comment, lastWrite, associations, bom, fileClassification, hidden, fileContents);
        }

        public File AddUploadedFile(long folderId, string fileName, string comment, DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClass, bool hidden, Guid uploadIdentifier) {
            File file = this.AddFile(folderId, fileName, comment, lastWrite, associations, bom, fileClass, hidden, this.Upload(uploadIdentifier).ToArray());
            this.uploads.Remove(uploadIdentifier);
            return file;
        }

        public File CheckinFile(long fileMasterId, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, byte[] fileContents) {
            File previous = this.Latest(fileMasterId);
            if (!previous.CheckedOut)
                throw new InvalidOperationException(previous.Name + " is not checked out.");
            string name = string.IsNullOrEmpty(newFileName) ? previous.Name : newFileName;
            this.CheckName(previous.FolderId, name, fileMasterId);
            File file = this.AddVersion(fileMasterId, previous.FolderId, name, comment, lastWrite, associations, copyBom ? this.boms[previous.Id] : bom, fileClassification, hidden, fileContents);
            if (keepCheckedOut) {
                file.CheckedOut = true;
                file.CkOutMach = previous.CkOutMach;
                file.CkOutSpec = previous.CkOutSpec;
            }
            previous.CheckedOut = false;
            previous.CkOutMach = previous.CkOutSpec = null;
            long attachment;
            if (this.attachments.TryGetValue(previous.Id, out attachment)) {
                this.attachments[file.Id] = attachment;   // carried on, but made for the version before
                file.DesignVisAttmtStatus = DesignVisualizationAttachmentStatus.OutOfDate;
            }
            return file;
        }

        public File CheckinUploadedFile(long fileMasterId, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, Guid uploadIdentifier, FileClassification fileClassification, bool hidden) {
            File file = this.CheckinFile(fileMasterId, comment, keepCheckedOut, lastWrite, associations, bom, copyBom, newFileName, fileClassification, hidden, this.Upload(uploadIdentifier).ToArray());
            this.uploads.Remove(uploadIdentifier);
            return file;
        }

        public File CheckoutFile(long folderId, long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, bool downloadFile, bool allowSync, out byte[] fileContents) {
            File latest = this.Latest(this.File(fileId).MasterId);
            if (latest.FolderId != folderId)
                throw new ArgumentException(latest.Name + " is not in folder " + folderId + ".");
            if (latest.CheckedOut)
                throw new InvalidOperationException(latest.Name + " is checked out already, on " + latest.CkOutMach + ".");
            latest.CheckedOut = true;
            latest.CkOutMach = machine;
            latest.CkOutSpec = localPath;
            fileContents = downloadFile ? this.contents[fileId] : null;
            return latest;
        }

        public File UndoCheckoutFile(long fileMasterId, bool downloadFile, out byte[] fileContents) {
            File latest = this.Latest(fileMasterId);
            if (!latest.CheckedOut)
                throw new InvalidOperationException(latest.Name + " is not checked out.");
            latest.CheckedOut = false;
            latest.CkOutMach = latest.CkOutSpec = null;
            fileContents = downloadFile ? this.contents[latest.Id] : null;
            return latest;
        }

        // --- get and find

        public File GetFileById(long fileId) {
            return this.File(fileId);
        }

        public File[] GetFilesByIds(long[] fileIds) {
            return fileIds.Select(this.File).ToArray();
        }

        public File[] FindLatestFilesByMasterIds(long[] masterids) {
            return masterids.Where(this.masters.ContainsKey).Select(this.Latest).ToArray();
        }

        public File[] FindLatestFilesByPaths(string[] filePaths) {
            return this.masters.Values.Select(m => m.Last()).Where(f => filePaths.Any(p => KnowledgeVaultServer.Same(p, this.PathOf(f)))).ToArray();
        }

        public File[] FindFilesByPathsAndChecksums(string[] filePaths, int[] checksums) {
            return this.FindFilesByDatesPathsAndChecksums(filePaths, checksums, null);
        }

        public File[] FindFilesByDatesPathsAndChecksums(string[] filePaths, int[] checksums, DateTime[] createDates) {
            return this.versions.Values.Where(f => filePaths.Where((p, i) => KnowledgeVaultServer.Same(p, this.PathOf(f)) && checksums[i] == f.Cksum && CreatedAt(f, createDates, i)).Any()).ToArray();
        }

        public File[] FindFilesByFoldersNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums) {
            return this.FindFilesByFoldersDatesNamesAndChecksums(folderIds, filenames, checksums, null);
        }

        public File[] FindFilesByFoldersDatesNamesAndChecksums(long[] folderIds, string[] filenames, int[] checksums, DateTime[] createDates) {
            return this.versions.Values.Where(f => folderIds.Where((id, i) => id == f.FolderId && KnowledgeVaultServer.Same(filenames[i], f.Name) && checksums[i] == f.Cksum && CreatedAt(f, createDates, i)).Any()).ToArray();
        }

        public FilePath[] FindFilePathsByNameAndChecksum(string fileName, int checksum) {
            return this.FindFilePaths(fileName, checksum, null);
        }

        public FilePath[] FindFilePathsByDateNameAndChecksum(string fileName, int checksum, DateTime createdate) {
            return this.FindFilePaths(fileName, checksum, new[] { createdate });
        }

        // --- delete

        public FileDelRestric[] GetFileDeleteRestrictionsByMasterId(long fileMasterId, long folderId) {
            File latest = this.InFolder(fileMasterId, folderId);
            var restrictions = new List<FileDelRestric>();
            if (latest.CheckedOut)
                restrictions.Add(new FileDelRestric { Code = "CheckedOut", Name = latest.Name });
            foreach (File parent in this.masters.Values.Select(m => m.Last()).Where(p => this.Links(p).Any(l => this.versions[l.CldFileId].MasterId == fileMasterId)))
                restrictions.Add(new FileDelRestric { Code = "UsedBy", Name = parent.Name });
            return restrictions.ToArray();
        }

        public void DeleteFileFromFolder(long fileMasterId, long folderId) {
            this.DeleteFilesFromFolder(new[] { fileMasterId }, folderId);
        }

        public void DeleteFilesFromFolder(long[] fileMasterIds, long folderId) {
            foreach (long id in fileMasterIds) {
                FileDelRestric restriction = this.GetFileDeleteRestrictionsByMasterId(id, folderId).FirstOrDefault();
                if (restriction != null)
                    throw new InvalidOperationException(this.Latest(id).Name + " can't be deleted: " + restriction.Code + " " + restriction.Name + ".");
            }
            this.DeleteFilesFromFolderUnconditional(fileMasterIds, folderId);
        }

        public void DeleteFileFromFolderUnconditional(long fileMasterId, long folderId) {
            this.DeleteFilesFromFolderUnconditional(new[] { fileMasterId }, folderId);
        }

        public void DeleteFilesFromFolderUnconditional(long[] fileMasterIds, long folderId) {
            foreach (long id in fileMasterIds)
                this.InFolder(id, folderId);
            foreach (long id in fileMasterIds.Distinct()) {
                foreach (File version in this.masters[id]) {
                    this.versions.Remove(version.Id);
                    this.contents.Remove(version.Id);
                    this.boms.Remove(version.Id);
                    this.links.Remove(version.Id);
                    this.attachments.Remove(version.Id);
                }
                this.masters.Remove(id);
            }
            foreach (long parent in this.links.Keys.ToList())
                this.links[parent] = this.links[parent].Where(l => this.versions.ContainsKey(l.CldFileId)).ToArray();
            foreach (var attachment in this.attachments.Where(a => !this.versions.ContainsKey(a.Value)).ToList())
                this.attachments.Remove(attachment.Key);
        }

        // --- associations

        public FileAssocArray[] GetFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            // The stub never reads includeRelatedDocuments, so a parent search here returns only
            // the links that file versions were added or checked in with. The real service, when
            // this flag is set, also returns related documentation such as drawings.
            return fileIds.Select(id => new FileAssocArray { FileId = id,
                FileAssocs = this.Associations(this.File(id), parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeHidden).ToArray() }).ToArray();
        }

        public FileAssocArray[] GetLatestFileAssociationsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            // The stub always resolves each master id to its latest version and ignores
            // releasedBiased. With that flag, the real service prefers the latest released version
            // of each file.
            return this.GetFileAssociationsByIds(fileMasterIds.Select(id => this.Latest(id).Id).ToArray(), parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden);
        }

        public FilePathArray[] GetAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden) {
            return fileIds.Select(id => new FilePathArray { FileId = id,
                FilePaths = this.Associations(this.File(id), parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeHidden)
                    .SelectMany(a => new[] { a.ParFile, a.CldFile }).Where(f => f.Id != id).Distinct().Select(this.PathTo).ToArray() }).ToArray();
        }

        // A revision's associations are those it was added or checked in with; each version keeps its own.
        public FileAssocArray[] GetRevisionFileAssociationsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            return this.GetFileAssociationsByIds(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden);
        }

        public FileAssocArray[] GetRevisionFileAssociationsByIds2(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool dateBiased, bool releasedBiased) {
            return this.GetFileAssociationsByIds(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden);
        }

        public FilePathArray[] GetRevisionAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            return this.GetAssociatedFilePathsByIds(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden);
        }

        public FilePathArray[] GetLatestAssociatedFilePathsByMasterIds(long[] fileMasterIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden, bool releasedBiased) {
            return this.GetAssociatedFilePathsByIds(fileMasterIds.Select(id => this.Latest(id).Id).ToArray(), parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeRelatedDocuments, includeHidden);
        }

        public void UpdateFileAssociationReferences(long[] fileIds, string[] fileVaultPaths, FileAssocParamArray[] associations) {
            for (int i = 0; i < fileIds.Length; i++)
                this.links[this.File(fileIds[i]).Id] = this.CheckLinks(associations[i].FileAssocParams);
        }

        // --- BOM and components

        public bool ValidateBOMByFileId(long fileId) {
            BOM bom = this.boms[this.File(fileId).Id];
            if (bom == null)
                return false;
            string[] ids = (bom.CompArray ?? new BOMComp[0]).Select(c => c.UniqueId).ToArray();
            return ids.All(id => !string.IsNullOrEmpty(id)) && ids.Distinct().Count() == ids.Length;
        }

        public CompProp[] GetComponentProperties(long fileId, string uniqueId) {
            BOM bom = this.boms[this.File(fileId).Id];
            BOMComp component = bom == null || bom.CompArray == null ? null : bom.CompArray.FirstOrDefault(c => c.UniqueId == uniqueId);
            if (component == null)
                throw new ArgumentException("File " + fileId + " has no component " + uniqueId + ".");
            return component.Props ?? new CompProp[0];
        }

        // --- properties

        public long[] GetAllBasicSearchPropertyDefinitionIds() {
            return Properties.Keys.ToArray();
        }

        // The properties the latest version of each file set anew: all for a first version, else those that differ from the version before.
        public PropInst[] GetEditedPropertiesByMasterIds(long[] fileMasterIds) {
            var edited = new List<PropInst>();
            foreach (long id in fileMasterIds) {
                File latest = this.Latest(id);
                File before = this.masters[id].Count > 1 ? this.masters[id][this.masters[id].Count - 2] : null;
                foreach (var property in Properties)
                    if (before == null || property.Value(before) != property.Value(latest))
                        edited.Add(new PropInst { EntityId = latest.Id, PropDefId = property.Key, Val = property.Value(latest) });
            }
            return edited.ToArray();
        }

        // --- visualization attachments

        public void AddDesignVisualizationFileAttachment(long fileId, FileAssocParam attachment) {
            File file = this.File(fileId);
            File visualization = this.File(attachment.CldFileId);
            if (visualization.FileClass != FileClassification.DesignVisualization)
                throw new ArgumentException(visualization.Name + " is not a design visualization file.");
            this.attachments[file.Id] = visualization.Id;
            file.DesignVisAttmtStatus = DesignVisualizationAttachmentStatus.UpToDate;
        }

        public void SetDesignVisualizationAttachmentStatusById(long fileId, DesignVisualizationAttachmentStatus status) {
            this.File(fileId).DesignVisAttmtStatus = status;
        }

        public FileAssocArray[] GetDesignVisualizationAttachmentsByFileMasterIds(long[] fileMasterIds) {
            return fileMasterIds.Select(this.Latest).Select(f => {
                long attachment;
                return new FileAssocArray { FileId = f.Id, FileAssocs = this.attachments.TryGetValue(f.Id, out attachment)
                    ? new[] { new FileAssoc { ParFile = f, CldFile = this.versions[attachment], Typ = FileAssociationTypeEnum.Attachment } } : new FileAssoc[0] };
            }).ToArray();
        }

        // --- file naming schemes

        public FileNmngSchm AddFileNamingScheme(FileNmngSchm scheme) {
            this.CheckSchemeName(this.namingSchemes.Select(s => s.Name), scheme.Name);
            var added = new FileNmngSchm { Id = this.nextId++, Name = scheme.Name, Prefix = scheme.Prefix, IsDflt = this.namingSchemes.Count == 0 };
            this.namingSchemes.Add(added);
            this.reserved[added.Id] = new HashSet<string>();
            return added;
        }

        public void UpdateFileNamingScheme(FileNmngSchm scheme) {
            FileNmngSchm stored = this.NamingScheme(scheme.Id);
            this.CheckSchemeName(this.namingSchemes.Where(s => s != stored).Select(s => s.Name), scheme.Name);
            stored.Name = scheme.Name;
            stored.Prefix = scheme.Prefix;
        }

        public void DeleteFileNamingScheme(long schemeId) {
            FileNmngSchm scheme = this.NamingScheme(schemeId);
            if (scheme.IsDflt)
                throw new InvalidOperationException(scheme.Name + " is the default naming scheme.");
            this.namingSchemes.Remove(scheme);
            this.reserved.Remove(schemeId);
        }

        public void SetDefaultFileNamingScheme(long schemeId) {
            FileNmngSchm scheme = this.NamingScheme(schemeId);
            foreach (FileNmngSchm s in this.namingSchemes)
                s.IsDflt = s == scheme;
        }

        public FileNmngSchm[] GetAllFileNamingSchemes() {
            return this.namingSchemes.ToArray();
        }

        // Reserves the lowest free numbers: a rolled-back name is handed out again.
        public FileNmngDescr[] ReserveFileNamingDescriptions(long fileNamingSchemeId, int size) {
            FileNmngSchm scheme = this.NamingScheme(fileNamingSchemeId);
            var names = new List<FileNmngDescr>();
            for (int n = 1; names.Count < size; n++) {
                string name = scheme.Prefix + n.ToString("D4");
                if (this.reserved[scheme.Id].Add(name))
                    names.Add(new FileNmngDescr { SchmId = scheme.Id, Name = name });
            }
            return names.ToArray();
        }

        public void RollbackFileNamingDescriptions(FileNmngDescr[] descriptions) {
            foreach (FileNmngDescr description in descriptions)
                this.reserved[this.NamingScheme(description.SchmId).Id].Remove(description.Name);
        }

        // --- numbering schemes

        public NumSchm AddNumberingScheme(string name, NumSchmField[] fields, bool toUpperCase) {
            this.CheckSchemeName(this.numberingSchemes.Select(s => s.Name), name);
            var scheme = new NumSchm { Id = this.nextId++, Name = name, FieldArray = CheckFields(fields), ToUpper = toUpperCase };
            this.numberingSchemes.Add(scheme);
            this.counters[scheme.Id] = 0;
            return scheme;
        }

        public NumSchm UpdateNumberingScheme(long schemeId, string name, NumSchmField[] fields, bool toUpperCase) {
            NumSchm scheme = this.NumberingScheme(schemeId);
            this.CheckSchemeName(this.numberingSchemes.Where(s => s != scheme).Select(s => s.Name), name);
            scheme.FieldArray = CheckFields(fields);
            scheme.Name = name;
            scheme.ToUpper = toUpperCase;
            return scheme;
        }

        public void DeleteNumberingScheme(long numberingSchemeId) {
            this.numberingSchemes.Remove(this.NumberingScheme(numberingSchemeId));
        }

        public string GenerateFileNumber(long numberingSchemeId, string[] fieldInputs) {
            NumSchm scheme = this.NumberingScheme(numberingSchemeId);
            int next = this.counters[scheme.Id] + 1, input = 0;
            var number = new System.Text.StringBuilder();
            foreach (NumSchmField field in scheme.FieldArray) {
                if (field.FieldTyp == NumSchmFieldType.FixedText)
                    number.Append(field.Val);
                else if (field.FieldTyp == NumSchmFieldType.Autogenerated)
                    number.Append(next.ToString().PadLeft(field.Len, '0'));
                else if (fieldInputs == null || input >= fieldInputs.Length || string.IsNullOrEmpty(fieldInputs[input]))
                    throw new ArgumentException("Field " + field.Name + " of " + scheme.Name + " needs an input.");
                else
                    number.Append(fieldInputs[input++]);
            }
            this.counters[scheme.Id] = next;
            return scheme.ToUpper ? number.ToString().ToUpperInvariant() : number.ToString();
        }

        public string[] GenerateFileNumbers(long[] numberingSchemeIds, StringArray[] fieldInputs) {
            return numberingSchemeIds.Select((id, i) => this.GenerateFileNumber(id, fieldInputs == null || fieldInputs[i] == null ? null : fieldInputs[i].Items)).ToArray();
        }

        // --- helpers

        FilePath[] FindFilePaths(string fileName, int checksum, DateTime[] createDates) {
            return this.versions.Values.Where(f => KnowledgeVaultServer.Same(fileName, f.Name) && f.Cksum == checksum && CreatedAt(f, createDates, 0)).Select(this.PathTo).ToArray();
        }

        // Without dates any version matches; else the i-th date must be the moment the version was created.
        static bool CreatedAt(File file, DateTime[] createDates, int i) {
            return createDates == null || createDates[i].ToUniversalTime() == file.CreateDate.ToUniversalTime();
        }

        File AddVersion(long masterId, long folderId, string name, string comment, DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, byte[] fileContents) {
            fileContents = fileContents ?? new byte[0];
            this.CheckSize(fileContents.Length);
            FileAssocParam[] checkedLinks = this.CheckLinks(associations);
            List<File> master = this.masters[masterId];
            var file = new File { Id = this.nextId++, MasterId = masterId, Name = name, FolderId = folderId, VerNum = master.Count + 1, Comment = comment,
                Cksum = Checksum(fileContents), FileSize = fileContents.Length, CreateDate = DateTime.UtcNow, ModDate = lastWrite,
                FileClass = fileClassification, Hidden = hidden };
            master.Add(file);
            this.versions[file.Id] = file;
            this.contents[file.Id] = fileContents;
            this.boms[file.Id] = bom;
            this.links[file.Id] = checkedLinks;
            return file;
        }

        IEnumerable<FileAssoc> Associations(File file, FileAssociationTypeEnum parentType, bool parentRecurse, FileAssociationTypeEnum childType, bool childRecurse, bool includeHidden) {
            var found = new List<FileAssoc>();
            var seen = new HashSet<long> { file.Id };
            var todo = new Stack<File>(new[] { file });
            while (todo.Count > 0) {
                File parent = todo.Pop();
                foreach (FileAssocParam link in this.Links(parent).Where(l => Matches(childType, l.Typ))) {
                    File child = this.versions[link.CldFileId];
                    if (child.Hidden && !includeHidden)
                        continue;
                    found.Add(new FileAssoc { ParFile = parent, CldFile = child, Typ = link.Typ });
                    if (childRecurse && seen.Add(child.Id))
                        todo.Push(child);
                }
            }
            seen = new HashSet<long> { file.Id };
            todo.Push(file);
            while (todo.Count > 0) {
                File child = todo.Pop();
                foreach (File parent in this.versions.Values.Where(p => includeHidden || !p.Hidden))
                    foreach (FileAssocParam link in this.Links(parent).Where(l => l.CldFileId == child.Id && Matches(parentType, l.Typ))) {
                        found.Add(new FileAssoc { ParFile = parent, CldFile = child, Typ = link.Typ });
                        if (parentRecurse && seen.Add(parent.Id))
                            todo.Push(parent);
                    }
            }
            return found;
        }

        static bool Matches(FileAssociationTypeEnum wanted, FileAssociationTypeEnum type) {
            return wanted == FileAssociationTypeEnum.All || wanted == type;
        }

        IEnumerable<FileAssocParam> Links(File file) {
            FileAssocParam[] fileLinks;
            return this.links.TryGetValue(file.Id, out fileLinks) ? fileLinks : new FileAssocParam[0];
        }

        FileAssocParam[] CheckLinks(FileAssocParam[] associations) {
            foreach (FileAssocParam link in associations ?? new FileAssocParam[0])
                this.File(link.CldFileId);
            return associations ?? new FileAssocParam[0];
        }

        File File(long fileId) {
            return Find(this.versions, fileId, "No file version has the id ");
        }

        File Latest(long fileMasterId) {
            return Find(this.masters, fileMasterId, "No file has the master id ").Last();
        }

        File InFolder(long fileMasterId, long folderId) {
            File latest = this.Latest(fileMasterId);
            if (latest.FolderId != this.Folder(folderId).Id)
                throw new ArgumentException(latest.Name + " is not in folder " + folderId + ".");
            return latest;
        }

        Folder Folder(long folderId) {
            return Find(this.folders, folderId, "No folder has the id ");
        }

        MemoryStream Upload(Guid uploadIdentifier) {
            return Find(this.uploads, uploadIdentifier, "No upload has the identifier ");
        }

        static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> map, TKey key, string missing) {
            TValue value;
            if (!map.TryGetValue(key, out value))
                throw new ArgumentException(missing + key + ".");
            return value;
        }

        FileNmngSchm NamingScheme(long schemeId) {
            FileNmngSchm scheme = this.namingSchemes.FirstOrDefault(s => s.Id == schemeId);
            if (scheme == null)
                throw new ArgumentException("No file naming scheme has the id " + schemeId + ".");
            return scheme;
        }

        NumSchm NumberingScheme(long schemeId) {
            NumSchm scheme = this.numberingSchemes.FirstOrDefault(s => s.Id == schemeId);
            if (scheme == null)
                throw new ArgumentException("No numbering scheme has the id " + schemeId + ".");
            return scheme;
        }

        string PathOf(File file) {
            return this.folders[file.FolderId].FullName + "/" + file.Name;
        }

        FilePath PathTo(File file) {
            return new FilePath { Path = this.PathOf(file), File = file };
        }

        void CheckName(long folderId, string fileName, long fileMasterId) {
            if (string.IsNullOrWhiteSpace(fileName) || fileName.IndexOfAny(new[] { '/', '\\' }) >= 0)
                throw new ArgumentException("'" + fileName + "' is not a file name.");
            if (this.masters.Where(m => m.Key != fileMasterId).Select(m => m.Value.Last()).Any(f => f.FolderId == folderId && KnowledgeVaultServer.Same(f.Name, fileName)))
                throw new ArgumentException("A file named " + fileName + " is in the folder already.");
        }

        void CheckSize(long size) {
            if (size > this.maximumFileSize)
                throw new ArgumentException("The file is larger than the server's limit of " + this.maximumFileSize + " bytes.");
        }

        void CheckSchemeName(IEnumerable<string> others, string name) {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("A scheme needs a name.");
            if (others.Any(n => KnowledgeVaultServer.Same(n, name)))
                throw new ArgumentException("A scheme named " + name + " exists already.");
        }

        static NumSchmField[] CheckFields(NumSchmField[] fields) {
            if (fields == null || fields.Length == 0)
                throw new ArgumentException("A numbering scheme needs fields.");
            return fields;
        }

        // CRC-32 of the contents, as the file's checksum.
        static int Checksum(byte[] data) {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data) {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            return (int)~crc;
        }
    }
}
