// Stand-in for the document server's KnowledgeVaultService: the knowledge-vault master, knowledge vaults, vault and
// system options and the server limits, in memory.
namespace VaultServer {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Vault10WebServices.VaultKnowledgeVaultService;

    public class KnowledgeVaultServer {
        public const string ServerVersion = "15.0";
        readonly long maximumFileSize;
        readonly List<KnowledgeVault> vaults = new List<KnowledgeVault>();
        readonly Dictionary<long, string> vaultVersions = new Dictionary<long, string>();
        readonly Dictionary<string, string> vaultOptions = new Dictionary<string, string>();
        readonly Dictionary<string, string> systemOptions = new Dictionary<string, string>();
        string[] masterLogin;   // the knowledge-vault master's database user and password, once it is created
        long nextId = 1;

        public KnowledgeVaultServer(long maximumFileSize) {
            this.maximumFileSize = maximumFileSize;
        }

        public void CreateKnowledgeVaultMaster(string dbUser, string dbPassword) {
            if (this.masterLogin != null)
                throw new InvalidOperationException("The knowledge vault master exists already.");
            this.masterLogin = Login(dbUser, dbPassword);
        }

        public bool DoesKnowledgeVaultMasterExist(string dbUser, string dbPassword) {
            return this.masterLogin != null;
        }

        public void UpdateDatabaseLogins(string dbUser, string dbPassword) {
            if (this.masterLogin == null)
                throw new InvalidOperationException("No knowledge vault master has been created.");
            this.masterLogin = Login(dbUser, dbPassword);
        }

        public KnowledgeVault AddKnowledgeVault(string vaultName) {
            if (string.IsNullOrWhiteSpace(vaultName))
                throw new ArgumentException("A vault needs a name.");
            if (this.vaults.Any(v => Same(v.Name, vaultName)))
                throw new ArgumentException("A vault named " + vaultName + " exists already.");
            var vault = new KnowledgeVault { Id = this.nextId++, Name = vaultName };
            this.vaults.Add(vault);
            this.vaultVersions[vault.Id] = ServerVersion;
            return vault;
        }

        public KnowledgeVault[] GetAllKnowledgeVaults() {
            return this.vaults.ToArray();
        }

        public KnowledgeVault GetKnowledgeVaultById(long id) {
            KnowledgeVault vault = this.vaults.FirstOrDefault(v => v.Id == id);
            if (vault == null)
                throw new ArgumentException("No vault has the id " + id + ".");
            return vault;
        }

        public KnowledgeVault[] GetKnowledgeVaultsByIds(long[] ids) {
            return (ids ?? new long[0]).Select(this.GetKnowledgeVaultById).ToArray();
        }

        public KnowledgeVault GetKnowledgeVaultByName(string name) {
            KnowledgeVault vault = this.vaults.FirstOrDefault(v => Same(v.Name, name));
            if (vault == null)
                throw new ArgumentException("No vault is named " + name + ".");
            return vault;
        }

        public KnowledgeVault[] GetKnowledgeVaultsByNames(string[] names) {
            return (names ?? new string[0]).Select(this.GetKnowledgeVaultByName).ToArray();
        }

        public SiteCompat GetSiteCompatibilityWithKnowledgeMaster() {
            return new SiteCompat { Version = ServerVersion, IsCompat = true };
        }

        public SiteCompat GetSiteCompatibilityWithKnowledgeVault(string vaultName) {
            string version = this.vaultVersions[this.GetKnowledgeVaultByName(vaultName).Id];
            return new SiteCompat { Version = version, IsCompat = version == ServerVersion };
        }

        public string GetVaultOption(string optionName) {
            string value;
            return this.vaultOptions.TryGetValue(optionName ?? "", out value) ? value : null;
        }

        public void SetVaultOption(string optionName, string optionValue) {
            Set(this.vaultOptions, optionName, optionValue);
        }

        public string GetSystemOption(string optionName) {
            string value;
            return this.systemOptions.TryGetValue(optionName ?? "", out value) ? value : null;
        }

        public void SetSystemOption(string optionName, string optionValue) {
            Set(this.systemOptions, optionName, optionValue);
        }

        public long GetMaximumFileSize() {
            return this.maximumFileSize;
        }

        public long GetExecutionTimeout() {
            return 600;
        }

        public int GetSearchPagesize() {
            return 200;
        }

        static string[] Login(string dbUser, string dbPassword) {
            if (string.IsNullOrWhiteSpace(dbUser))
                throw new ArgumentException("A database login needs a user.");
            return new[] { dbUser, dbPassword };
        }

        static void Set(Dictionary<string, string> options, string name, string value) {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("An option needs a name.");
            if (value == null)
                options.Remove(name);
            else
                options[name] = value;
        }

        internal static bool Same(string a, string b) {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
