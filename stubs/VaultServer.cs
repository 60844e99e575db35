// Stand-in for the vault server: serves the SOAP calls from memory, for the tests and the example.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using VaultDocumentService;
using VaultSecurityService;

public class VaultServer
{
	private HttpListener				mListener = new HttpListener();
	private List<File>					mFiles = new List<File>();
	private Dictionary<long, byte[]>	mContents = new Dictionary<long, byte[]>();
	public List<String>					mPermissions = new List<String>();
	public List<String>					mGroups = new List<String>();

	public VaultServer(String strPrefix)
	{
		mListener.Prefixes.Add(strPrefix);
		mListener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	private void Serve()
	{
		XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
		while (true)
		{
			HttpListenerContext context = mListener.GetContext();
			XElement call = XElement.Load(context.Request.InputStream).Element(soap + "Body").Elements().First();
			MethodInfo method = GetType().GetMethod(call.Name.LocalName);
			object[] args = method.GetParameters().Select(p => Serializer(p.ParameterType, call.Name.Namespace + p.Name)
				.Deserialize(call.Element(call.Name.Namespace + p.Name).CreateReader())).ToArray();
			System.IO.StringWriter result = new System.IO.StringWriter();
			Serializer(method.ReturnType, call.Name + "Result").Serialize(result, method.Invoke(this, args));
			context.Response.ContentType = "text/xml";
			new XElement(soap + "Envelope", new XElement(soap + "Body",
				new XElement(call.Name + "Response", XElement.Parse(result.ToString())))).Save(context.Response.OutputStream);
			context.Response.Close();
		}
	}

	private static XmlSerializer Serializer(Type type, XName name)
	{
		return new XmlSerializer(type, null, new Type[0], new XmlRootAttribute(name.LocalName), name.NamespaceName);
	}

	// Adds the next version of vault file strName, created now by strUser.
	public File AddFile(String strName, String strUser, byte[] contents)
	{
		File first = mFiles.Find(f => f.Name == strName);
		File file = new File { Id = mFiles.Count + 1, Name = strName, CreateUserName = strUser, CkInDate = DateTime.Now, CreateDate = DateTime.Now };
		file.MasterId = (first != null ? first.Id : file.Id);
		file.VerNum = mFiles.Count(f => f.MasterId == file.MasterId) + 1;
		mFiles.Add(file);
		mContents[file.Id] = contents;
		return file;
	}

	public File[] GetFilesByMasterId(long masterId)
	{
		return mFiles.Where(f => f.MasterId == masterId).OrderBy(f => f.VerNum).ToArray();
	}

	public byte[] DownloadFile(long fileId)
	{
		return mContents[fileId];
	}

	public ACL UpdateACL(long entityId, ACE[] entries)
	{
		return new ACL { EntityId = entityId, ACEArray = entries };
	}

	public SecRestric[] GetACLUpdateRestrictions(long entityId)
	{
		return mFiles.Where(f => f.Id == entityId && f.CheckedOut).Select(f => new SecRestric { EntityId = entityId, Code = "CheckedOut" }).ToArray();
	}

	public AccessPermisAndGrp GetAllAccessPermissionsAndGroups()
	{
		return new AccessPermisAndGrp { AccessPermisArray = mPermissions.ToArray(), GrpArray = mGroups.ToArray() };
	}
}
