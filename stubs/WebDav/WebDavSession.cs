// Stand-in for the WebDav.Client library (which no registry serves): real WebDAV over HTTP with the
// session's credentials, for the calls that the toolbox makes. PROPFIND (Depth 1) lists a folder,
// PUT creates and uploads a resource, DELETE removes it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace WebDav.Client
{
    public enum ItemType { Resource, Directory }

    public interface IHierarchyItem
    {
        string DisplayName { get; }
        ItemType ItemType { get; }
    }

    public interface IFolder : IHierarchyItem
    {
        IHierarchyItem[] GetChildren();
        IResource CreateResource(string name);
    }

    public interface IResource : IHierarchyItem
    {
        void Upload(string fileName);
        void Delete();
    }

    public class WebDavSession
    {
        public ICredentials Credentials { get; set; }

        public IFolder OpenFolder(string url)
        {
            Uri uri = new Uri(url.EndsWith("/") ? url : url + "/");
            HierarchyItem self = Propfind(uri, "0").FirstOrDefault();
            if (self == null || self.ItemType != ItemType.Directory)
            {
                throw new WebException("Not a folder: " + url);
            }
            return self;
        }

        internal HierarchyItem[] Propfind(Uri uri, string depth)
        {
            XNamespace dav = "DAV:";
            using (HttpWebResponse response = Send(uri, "PROPFIND", depth, null))
            {
                XDocument answer = XDocument.Load(response.GetResponseStream());
                return answer.Descendants(dav + "response").Select(r => new HierarchyItem(this,
                    new Uri(uri, r.Element(dav + "href").Value),
                    (string)r.Descendants(dav + "displayname").FirstOrDefault(),
                    r.Descendants(dav + "collection").Any() ? ItemType.Directory : ItemType.Resource)).ToArray();
            }
        }

        internal HttpWebResponse Send(Uri uri, string method, string depth, Stream body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = Credentials;
            if (depth != null)
            {
                request.Headers.Add("Depth", depth);
            }
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    body.CopyTo(stream);
                }
            }
            else if (method == "PUT")
            {
                request.ContentLength = 0;
            }
            return (HttpWebResponse)request.GetResponse();
        }
    }

    class HierarchyItem : IFolder, IResource
    {
        readonly WebDavSession session;
        readonly Uri uri;

        public HierarchyItem(WebDavSession session, Uri uri, string displayName, ItemType itemType)
        {
            this.session = session;
            this.uri = uri;
            DisplayName = displayName ?? Uri.UnescapeDataString(uri.Segments.Last().TrimEnd('/'));
            ItemType = itemType;
        }

        public string DisplayName { get; }
        public ItemType ItemType { get; }

        public IHierarchyItem[] GetChildren()
        {
            return session.Propfind(uri, "1").Where(i => i.uri.AbsolutePath.TrimEnd('/') != uri.AbsolutePath.TrimEnd('/')).ToArray();
        }

        public IResource CreateResource(string name)
        {
            Uri resource = new Uri(uri, Uri.EscapeDataString(name));
            session.Send(resource, "PUT", null, null).Close();
            return new HierarchyItem(session, resource, name, ItemType.Resource);
        }

        public void Upload(string fileName)
        {
            using (FileStream file = File.OpenRead(fileName))
            {
                session.Send(uri, "PUT", null, file).Close();
            }
        }

        public void Delete()
        {
            session.Send(uri, "DELETE", null, null).Close();
        }
    }
}
