/*
 * Calls the generated KnowledgeVaultService and DocumentService SOAP clients end to end against a
 * SoapHost started for each test on a loopback port. The tests cover vaults and options, adding,
 * uploading, checking out and checking in files, associations per revision, BOM checks, naming and
 * numbering schemes, folder renames and faults. Helpers wrap the long client signatures so each
 * test passes only what it checks, and all files go to folder Root. A refused call comes back as a
 * SoapException, whose message the tests match on a fragment.
 */
namespace Vault10WebServices.Tests {
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Web.Services.Protocols;
    using NUnit.Framework;
    using Vault10WebServices.VaultDocumentService;
    using Vault10WebServices.VaultKnowledgeVaultService;
    using VaultServer;

    // Both SOAP clients against the stand-in server, started afresh for each test on a free loopback port.
    [TestFixture]
    public class ClientTests {
        /// <summary>
        /// Root is the folder id used for every file call. Limit is given to both servers as the
        /// maximum file size.
        /// </summary>
        const long Root = 1, Limit = 64;
        SoapHost host;
        KnowledgeVaultService vaults;
        DocumentService docs;

        [SetUp]
        public void StartServer() {
            // Binding to port 0 lets the system pick a free port. The probe is stopped so that
            // SoapHost can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            this.host = new SoapHost(port, new KnowledgeVaultServer(Limit), new DocumentServer(Limit));
            this.host.Start();
            // Both clients reach the same host and differ only in the service path.
            this.vaults = new KnowledgeVaultService { Url = this.host.Url + "Services/KnowledgeVaultService.asmx" };
            this.docs = new DocumentService { Url = this.host.Url + "Services/DocumentService.asmx" };
        }

        [TearDown]
        public void StopServer() {
            // Disposing the host after each test means no vault, file or scheme carries over into
            // the next test.
            this.host.Dispose();
        }

        File Add(string name, string text, FileAssocParam[] links = null, BOM bom = null, FileClassification kind = FileClassification.DesignDocument) {
            // Every added file gets the comment "added" and its text as UTF-8 bytes. Links, BOM
            // and file class are optional, and the class defaults to DesignDocument.
            return this.docs.AddFile(Root, name, "added", DateTime.Now, links, bom, kind, false, Encoding.UTF8.GetBytes(text));
        }

        static FileAssocParam[] Uses(params File[] children) {
            // Each child becomes a Dependency link from the file that is added or checked in to
            // that child.
            return children.Select(c => new FileAssocParam { CldFileId = c.Id, Typ = FileAssociationTypeEnum.Dependency }).ToArray();
        }

        File CheckOut(File file) {
            byte[] contents;
            // The returned contents are thrown away, and the local path is built from the file's
            // name.
            return this.docs.CheckoutFile(Root, file.Id, CheckoutFileOptions.Master, "pc", "/tmp/" + file.Name, "", false, false, out contents);
        }

        File CheckIn(File file, string comment, string text, FileAssocParam[] links = null) {
            // Check-in is keyed by MasterId, so any version of the file can be passed. The file
            // class is carried over from the given version.
            return this.docs.CheckinFile(file.MasterId, comment, false, DateTime.Now, links, null, true, null, file.FileClass, false, Encoding.UTF8.GetBytes(text));
        }

        static void Refused(TestDelegate call, string message) {
            // The call must throw a SoapException whose message contains the given fragment.
            StringAssert.Contains(message, Assert.Throws<SoapException>(call).Message);
        }

        [Test]
        public void KnowledgeVaultsAreAddedListedAndFoundByIdAndName() {
            KnowledgeVault designs = this.vaults.AddKnowledgeVault("Designs");
            this.vaults.AddKnowledgeVault("Archive");
            // All vaults are listed in the order they were added.
            CollectionAssert.AreEqual(new[] { "Designs", "Archive" }, this.vaults.GetAllKnowledgeVaults().Select(v => v.Name));
            Assert.AreEqual("Designs", this.vaults.GetKnowledgeVaultById(designs.Id).Name);
            // Lookup by names ignores case and answers in the order asked, so index 1 is Designs.
            Assert.AreEqual(designs.Id, this.vaults.GetKnowledgeVaultsByNames(new[] { "archive", "designs" })[1].Id);
            Assert.IsTrue(this.vaults.GetSiteCompatibilityWithKnowledgeVault("Designs").IsCompat);
            // A name that differs from an existing vault only in case counts as a duplicate.
            Refused(() => this.vaults.AddKnowledgeVault("designs"), "exists already");
            Refused(() => this.vaults.GetKnowledgeVaultByName("Nowhere"), "Nowhere");
        }

        [Test]
        public void OptionsAreKeptAndTheFileSizeLimitHolds() {
            this.vaults.SetVaultOption("Units", "mm");
            this.vaults.SetSystemOption("Units", "in");
            // Vault options and system options are kept apart, even under the same key.
            Assert.AreEqual("mm", this.vaults.GetVaultOption("Units"));
            Assert.AreEqual("in", this.vaults.GetSystemOption("Units"));
            // An option that was never set reads as null.
            Assert.IsNull(this.vaults.GetVaultOption("Colour"));
            this.docs.SetBlockExplorerDesignFileCheckin(true);
            Assert.IsTrue(this.docs.GetBlockExplorerDesignFileCheckin());
            Assert.AreEqual(Limit, this.vaults.GetMaximumFileSize());
            // Limit + 1 ASCII characters are Limit + 1 UTF-8 bytes, one byte over the limit, so
            // the add is refused.
            Refused(() => this.Add("big.txt", new string('x', (int)Limit + 1)), "limit");
        }

        [Test]
        public void FilesAreAddedUploadedCheckedOutInAndFound() {
            File frame = this.Add("frame.txt", "frame v1");
            // Guid.Empty starts a new upload and returns its id. Sending the next part with that
            // id appends to the same upload.
            Guid upload = this.docs.UploadFilePart(Guid.Empty, Encoding.UTF8.GetBytes("bolt "));
            Assert.AreEqual(upload, this.docs.UploadFilePart(upload, Encoding.UTF8.GetBytes("M8")));
            File bolt = this.docs.AddUploadedFile(Root, "bolt.txt", "", DateTime.Now, null, null, FileClassification.None, false, upload);
            // "bolt " is 5 bytes and "M8" is 2, giving 7.
            Assert.AreEqual(7, bolt.FileSize);

            // Checking in a file that is not checked out is refused.
            Refused(() => this.CheckIn(frame, "not out", "frame v2"), "not checked out");
            byte[] contents;
            Assert.IsTrue(this.docs.CheckoutFile(Root, frame.Id, CheckoutFileOptions.Master, "pc", "/tmp/frame.txt", "", true, false, out contents).CheckedOut);
            // The check-out returned the file's current contents.
            Assert.AreEqual("frame v1", Encoding.UTF8.GetString(contents));
            // A second check-out of the same file is refused.
            Refused(() => this.CheckOut(frame), "checked out already");
            File second = this.CheckIn(frame, "longer", "frame v2");
            // Check-in creates version 2 as a new File with its own Id.
            Assert.AreEqual(2, second.VerNum);
            this.CheckOut(second);
            // Undoing through the first version's MasterId acts on the same file, and it returns
            // the latest contents, "frame v2".
            Assert.IsFalse(this.docs.UndoCheckoutFile(frame.MasterId, true, out contents).CheckedOut);
            Assert.AreEqual("frame v2", Encoding.UTF8.GetString(contents));

            // Both versions stay retrievable by their own ids.
            CollectionAssert.AreEqual(new[] { 1, 2 }, this.docs.GetFilesByIds(new[] { frame.Id, second.Id }).Select(f => f.VerNum));
            // "$/" is the path of folder Root. Lookup by path gives the latest version.
            Assert.AreEqual(second.Id, this.docs.FindLatestFilesByPaths(new[] { "$/frame.txt" }).Single().Id);
            // Adding the first version's checksum to the lookup selects that version instead of
            // the latest.
            Assert.AreEqual(frame.Id, this.docs.FindFilesByPathsAndChecksums(new[] { "$/frame.txt" }, new[] { frame.Cksum }).Single().Id);
            Assert.AreEqual("$/bolt.txt", this.docs.FindFilePathsByNameAndChecksum("bolt.txt", bolt.Cksum).Single().Path);
            // The fault for an unknown id names the id.
            Refused(() => this.docs.GetFileById(999), "999");
        }

        [Test]
        public void DeleteFromFolderIsRefusedWhileRestricted() {
            File bolt = this.Add("bolt.txt", "bolt");
            File frame = this.Add("frame.txt", "frame", Uses(bolt));
            // Bolt is used by frame, so its only delete restriction is a UsedBy entry naming
            // frame.
            CollectionAssert.AreEqual(new[] { "UsedBy frame.txt" },
                this.docs.GetFileDeleteRestrictionsByMasterId(bolt.MasterId, Root).Select(r => r.Code + " " + r.Name));
            Refused(() => this.docs.DeleteFileFromFolder(bolt.MasterId, Root), "UsedBy");
            this.CheckOut(frame);
            // A checked-out file is restricted from deletion under the CheckedOut code.
            Refused(() => this.docs.DeleteFileFromFolder(frame.MasterId, Root), "CheckedOut");
            // The unconditional delete removes both files despite these restrictions.
            this.docs.DeleteFilesFromFolderUnconditional(new[] { frame.MasterId, bolt.MasterId }, Root);
            Assert.IsEmpty(this.docs.FindLatestFilesByMasterIds(new[] { frame.MasterId, bolt.MasterId }));
        }

        [Test]
        public void AssociationsFollowTheTypesAndRecursionAsked() {
            File bolt = this.Add("bolt.txt", "bolt");
            File bracket = this.Add("bracket.txt", "bracket", Uses(bolt));
            File frame = this.Add("frame.txt", "frame", Uses(bracket));
            // Judging by both calls below, the first type and flag pick parent links and the
            // second pick child links. Here only Dependency children of frame are asked for.
            Func<bool, string[]> children = recurse => this.docs.GetFileAssociationsByIds(new[] { frame.Id }, FileAssociationTypeEnum.None, false,
                FileAssociationTypeEnum.Dependency, recurse, false, false)[0].FileAssocs.Select(a => a.ParFile.Name + ">" + a.CldFile.Name).ToArray();
            // Without recursion, only frame's direct child is listed.
            CollectionAssert.AreEqual(new[] { "frame.txt>bracket.txt" }, children(false));
            // With recursion, the chain continues down to bolt.
            CollectionAssert.AreEquivalent(new[] { "frame.txt>bracket.txt", "bracket.txt>bolt.txt" }, children(true));
            // Recursing up from bolt gives the paths of bracket and of frame, which uses bracket.
            CollectionAssert.AreEquivalent(new[] { "$/bracket.txt", "$/frame.txt" }, this.docs.GetAssociatedFilePathsByIds(new[] { bolt.Id },
                FileAssociationTypeEnum.All, true, FileAssociationTypeEnum.None, false, false, false)[0].FilePaths.Select(p => p.Path));

            // The references given for frame replace its link to bracket with a direct link to
            // bolt.
            this.docs.UpdateFileAssociationReferences(new[] { frame.Id }, new[] { "$/frame.txt" }, new[] { new FileAssocParamArray { FileAssocParams = Uses(bolt) } });
            Assert.AreEqual("bolt.txt", this.docs.GetLatestFileAssociationsByMasterIds(new[] { frame.MasterId }, FileAssociationTypeEnum.None, false,
                FileAssociationTypeEnum.All, false, false, false, false)[0].FileAssocs.Single().CldFile.Name);
        }

        [Test]
        public void EachRevisionKeepsTheAssociationsItWasCheckedInWith() {
            File bolt = this.Add("bolt.txt", "bolt");
            File frame = this.Add("frame.txt", "frame", Uses(bolt));
            this.CheckOut(frame);
            File second = this.CheckIn(frame, "no bolt", "frame v2");
            FileAssocArray[] revisions = this.docs.GetRevisionFileAssociationsByIds(new[] { frame.Id, second.Id }, FileAssociationTypeEnum.None, false,
                FileAssociationTypeEnum.All, false, false, false, false);
            Assert.AreEqual("bolt.txt", revisions[0].FileAssocs.Single().CldFile.Name);
            // The second version was checked in without links, so it has none.
            Assert.IsEmpty(revisions[1].FileAssocs);
            Assert.AreEqual("$/bolt.txt", this.docs.GetRevisionAssociatedFilePathsByIds(new[] { frame.Id }, FileAssociationTypeEnum.None, false,
                FileAssociationTypeEnum.All, false, false, false, false)[0].FilePaths.Single().Path);
            // The latest version, found through the master id, has no associated paths.
            Assert.IsEmpty(this.docs.GetLatestAssociatedFilePathsByMasterIds(new[] { frame.MasterId }, FileAssociationTypeEnum.None, false,
                FileAssociationTypeEnum.All, false, false, false, false)[0].FilePaths);
        }

        [Test]
        public void FindsByDateMatchOnlyTheVersionCreatedThen() {
            File frame = this.Add("frame.txt", "frame");
            File bolt = this.Add("bolt.txt", "bolt");
            // Dates, paths and checksums are matched index by index. Only frame's entry matches
            // both its date and its checksum.
            Assert.AreEqual(frame.Id, this.docs.FindFilesByDatesPathsAndChecksums(new[] { "$/frame.txt", "$/bolt.txt" }, new[] { frame.Cksum, bolt.Cksum },
                new[] { frame.CreateDate, frame.CreateDate }).Single().Id);
            Assert.AreEqual("$/frame.txt", this.docs.FindFilePathsByDateNameAndChecksum("frame.txt", frame.Cksum, frame.CreateDate).Single().Path);
            // A date one second off matches nothing, so the date has to equal the version's
            // creation date.
            Assert.IsEmpty(this.docs.FindFilePathsByDateNameAndChecksum("frame.txt", frame.Cksum, frame.CreateDate.AddSeconds(1)));
        }

        [Test]
        public void BomIsValidatedAndItsComponentsPropertiesRead() {
            var bom = new BOM { CompArray = new[] {
                new BOMComp { UniqueId = "c1", Props = new[] { new CompProp { Name = "Material", Val = "steel" } } },
                new BOMComp { UniqueId = "c2" } } };
            File frame = this.Add("frame.txt", "frame", bom: bom);
            // A BOM whose component ids are all unique is valid.
            Assert.IsTrue(this.docs.ValidateBOMByFileId(frame.Id));
            Assert.AreEqual("steel", this.docs.GetComponentProperties(frame.Id, "c1").Single().Val);
            // The fault for an unknown component names its id.
            Refused(() => this.docs.GetComponentProperties(frame.Id, "c9"), "c9");
            // The first file's BOM was already sent with its call, so changing the local object
            // affects only the next add.
            bom.CompArray[1].UniqueId = "c1";
            // Two components sharing the id c1 make the BOM invalid.
            Assert.IsFalse(this.docs.ValidateBOMByFileId(this.Add("twice.txt", "twice", bom: bom).Id));
            // A file added without a BOM also fails validation.
            Assert.IsFalse(this.docs.ValidateBOMByFileId(this.Add("none.txt", "none").Id));
        }

        [Test]
        public void NamingSchemesReserveAndRollBackNames() {
            FileNmngSchm parts = this.docs.AddFileNamingScheme(new FileNmngSchm { Name = "Parts", Prefix = "P-" });
            FileNmngSchm other = this.docs.AddFileNamingScheme(new FileNmngSchm { Name = "Other", Prefix = "O-" });
            // The first scheme added becomes the default.
            Assert.IsTrue(parts.IsDflt);
            FileNmngDescr[] names = this.docs.ReserveFileNamingDescriptions(parts.Id, 2);
            // Names are the prefix followed by a four-digit counter.
            CollectionAssert.AreEqual(new[] { "P-0001", "P-0002" }, names.Select(n => n.Name));
            this.docs.RollbackFileNamingDescriptions(new[] { names[0] });
            // A rolled-back name is handed out again by the next reservation.
            Assert.AreEqual("P-0001", this.docs.ReserveFileNamingDescriptions(parts.Id, 1).Single().Name);

            // The default scheme cannot be deleted until another scheme is made the default.
            Refused(() => this.docs.DeleteFileNamingScheme(parts.Id), "default");
            this.docs.SetDefaultFileNamingScheme(other.Id);
            this.docs.DeleteFileNamingScheme(parts.Id);
            Assert.AreEqual("Other", this.docs.GetAllFileNamingSchemes().Single(s => s.IsDflt).Name);
        }

        [Test]
        public void NumberingSchemesGenerateNumbersFromTheirFields() {
            NumSchm scheme = this.docs.AddNumberingScheme("Drawings", new[] {
                new NumSchmField { Name = "Kind", FieldTyp = NumSchmFieldType.FixedText, Val = "drw-" },
                new NumSchmField { Name = "Project", FieldTyp = NumSchmFieldType.FreeText },
                new NumSchmField { Name = "Sequence", FieldTyp = NumSchmFieldType.Autogenerated, Len = 3 } }, true);
            // The fixed text comes first, then the free-text values in order, then the counter
            // padded to 3 digits. With the flag true, the result is upper-cased.
            Assert.AreEqual("DRW-A001", this.docs.GenerateFileNumber(scheme.Id, new[] { "a" }));
            // A missing free-text value is refused, and the fault names the field.
            Refused(() => this.docs.GenerateFileNumber(scheme.Id, new string[0]), "Project");
            // Scheme ids and value arrays are paired index by index. The counter keeps rising
            // across calls, giving 002 and then 003.
            CollectionAssert.AreEqual(new[] { "DRW-B002", "DRW-C003" }, this.docs.GenerateFileNumbers(new[] { scheme.Id, scheme.Id },
                new[] { new StringArray { Items = new[] { "b" } }, new StringArray { Items = new[] { "c" } } }));
            // After the update with the flag false, the output keeps its case. The counter still
            // continues to 004.
            Assert.AreEqual("drw-d004", this.docs.GenerateFileNumber(this.docs.UpdateNumberingScheme(scheme.Id, "Drawings", scheme.FieldArray, false).Id, new[] { "d" }));
        }

        [Test]
        public void FolderRenameMovesPathsAndDeleteRestrictionsAreListed() {
            File frame = this.Add("frame.txt", "frame");
            // Renaming the root folder changes the path prefix from "$/" to "Designs/".
            Assert.AreEqual("Designs", this.docs.UpdateFolderName(Root, "Designs").FullName);
            Assert.AreEqual(frame.Id, this.docs.FindLatestFilesByPaths(new[] { "Designs/frame.txt" }).Single().Id);
            // A name containing a slash is refused, and the fault quotes the name.
            Refused(() => this.docs.UpdateFolderName(Root, "a/b"), "a/b");
            this.CheckOut(frame);
            // The root folder and the checked-out file inside it each give a delete restriction.
            CollectionAssert.AreEqual(new[] { "RootFolder Designs", "FileCheckedOut frame.txt" },
                this.docs.GetFolderDeleteRestrictionsByIds(new[] { Root })[0].FolderDelRestrics.Select(r => r.Code + " " + r.Name));
        }

        [Test]
        public void EditedPropertiesAreThoseTheLatestCheckInChanged() {
            File frame = this.Add("frame.txt", "frame");
            // For a newly added file, every basic search property counts as edited.
            Assert.AreEqual(this.docs.GetAllBasicSearchPropertyDefinitionIds().Length, this.docs.GetEditedPropertiesByMasterIds(new[] { frame.MasterId }).Length);
            this.CheckOut(frame);
            PropInst edited = this.docs.GetEditedPropertiesByMasterIds(new[] { this.CheckIn(frame, "resized", "frame v2").MasterId }).Single();
            // After a check-in, the only edited property is the one holding its comment.
            Assert.AreEqual("resized", edited.Val);
        }

        [Test]
        public void VisualizationAttachmentsAreKeptAndGoOutOfDate() {
            File frame = this.Add("frame.txt", "frame");
            File picture = this.Add("frame.png", "picture", kind: FileClassification.DesignVisualization);
            // Only a file classed as a design visualization can be attached.
            Refused(() => this.docs.AddDesignVisualizationFileAttachment(frame.Id, new FileAssocParam { CldFileId = this.Add("x.txt", "x").Id }), "visualization");
            this.docs.AddDesignVisualizationFileAttachment(frame.Id, new FileAssocParam { CldFileId = picture.Id });
            // A fresh attachment marks the file as up to date.
            Assert.AreEqual(DesignVisualizationAttachmentStatus.UpToDate, this.docs.GetFileById(frame.Id).DesignVisAttmtStatus);
            this.CheckOut(frame);
            this.CheckIn(frame, "changed", "frame v2");
            FileAssoc attachment = this.docs.GetDesignVisualizationAttachmentsByFileMasterIds(new[] { frame.MasterId })[0].FileAssocs.Single();
            Assert.AreEqual("frame.png", attachment.CldFile.Name);
            // Checking in a new version of the parent marks its attachment as out of date.
            Assert.AreEqual(DesignVisualizationAttachmentStatus.OutOfDate, attachment.ParFile.DesignVisAttmtStatus);
            this.docs.SetDesignVisualizationAttachmentStatusById(attachment.ParFile.Id, DesignVisualizationAttachmentStatus.None);
            Assert.AreEqual(DesignVisualizationAttachmentStatus.None, this.docs.GetFileById(attachment.ParFile.Id).DesignVisAttmtStatus);
        }

        [Test]
        public void AnUnknownOperationAnswersAFault() {
            // This client points at the document service's address, so its operation is unknown
            // there.
            var misdirected = new KnowledgeVaultService { Url = this.host.Url + "Services/DocumentService.asmx" };
            Refused(() => misdirected.GetMaximumFileSize(), "Unknown operation GetMaximumFileSize");
        }

        [Test]
        public void AsyncCallsReportThroughTheirEvents() {
            File added = null;
            var done = new ManualResetEvent(false);
            // The handler is attached before the call so that the completion cannot be missed.
            this.docs.AddFileCompleted += (sender, e) => { added = e.Result; done.Set(); };
            this.docs.AddFileAsync(Root, "frame.txt", "", DateTime.Now, null, null, FileClassification.None, false, new byte[3]);
            // The wait gives up after ten seconds, and `added` is read only after the event has
            // been signalled.
            Assert.IsTrue(done.WaitOne(10000));
            // Three zero bytes were sent, so the file size is 3.
            Assert.AreEqual(3, added.FileSize);
        }
    }
}
