// Points the program's user settings at the stand-ins on this machine (./start.sh runs it from the
// project root: csharp -r:System.Xml.Linq stubs/point-settings.csx): mail through the SMTP stand-in
// (SmtpHost, SmtpPort, GmailUser, GmailAppPassword, from the SMTPSTANDIN_* variables as start-smtp.sh
// uses them) and the exchange rates from the files in stubs/Kurlar (TcmbUrl, AltinUrl). Mono keeps
// ObtaVel.exe's user settings in ~/.local/share/ObtaVel/ObtaVel.exe_Url_<SHA-1 of the exe's file://
// address>/user.config; the file's other settings are kept.
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Linq;

Func<string, string, string> env = (name, def) => Environment.GetEnvironmentVariable(name) ?? def;
string exe = new Uri(Path.GetFullPath("bin/ObtaVel.exe")).AbsoluteUri;
string hash = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(exe))).Replace("-", "").ToLowerInvariant();
string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ObtaVel", "ObtaVel.exe_Url_" + hash, "user.config");
XDocument doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("configuration"));
if (doc.Root.Element("userSettings") == null) doc.Root.Add(new XElement("userSettings"));
if (doc.Root.Element("userSettings").Element("ObtaVel.Properties.Settings") == null) doc.Root.Element("userSettings").Add(new XElement("ObtaVel.Properties.Settings"));
XElement settings = doc.Root.Element("userSettings").Element("ObtaVel.Properties.Settings");
Action<string, string> set = (name, value) => {
    settings.Elements("setting").Where(s => (string)s.Attribute("name") == name).Remove();
    settings.Add(new XElement("setting", new XAttribute("name", name), new XAttribute("serializeAs", "String"), new XElement("value", value)));
};
set("SmtpHost", "localhost");
set("SmtpPort", env("SMTPSTANDIN_PORT", "2525"));
set("GmailUser", env("SMTPSTANDIN_USER", "yedek@obtavel.test"));
set("GmailAppPassword", env("SMTPSTANDIN_PASSWORD", "ObtaVel.Smtp.2024"));
set("TcmbUrl", new Uri(Path.GetFullPath("stubs/Kurlar/today.xml")).AbsoluteUri);
set("AltinUrl", new Uri(Path.GetFullPath("stubs/Kurlar/today.json")).AbsoluteUri);
DirectoryInfo folder = Directory.CreateDirectory(Path.GetDirectoryName(file));
doc.Save(file);
print("Program settings pointed at the stand-ins: " + file);
