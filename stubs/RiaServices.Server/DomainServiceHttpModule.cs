// Stand-in for WCF RIA Services' hosting: answers GET /<service type, dots as dashes>.svc/<query> by calling
// that public query method of an [EnableClientAccess] DomainService and writing its entities as XML.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Server;
using System.Web;
using System.Web.Compilation;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Hosting
{
    /// <summary>
    /// Only public instance methods without parameters can be called here; RIA Services also passes
    /// query parameters to its query methods.
    /// </summary>
    public sealed class DomainServiceHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) => this.Serve(application.Context);
        }

        public void Dispose()
        {
        }

        private void Serve(HttpContext context)
        {
            string name = Path.GetFileName(context.Request.FilePath);
            if (context.Request.HttpMethod != "GET" || !name.EndsWith(".svc"))
            {
                return;
            }
            string typeName = Path.GetFileNameWithoutExtension(name).Replace('-', '.');
            Type serviceType = BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .Select(assembly => assembly.GetType(typeName))
                .FirstOrDefault(type => type != null && type.IsSubclassOf(typeof(DomainService)) && type.IsDefined(typeof(EnableClientAccessAttribute)));
            if (serviceType == null)
            {
                return;
            }
            HttpResponse response = context.Response;
            try
            {
                string query = context.Request.PathInfo.TrimStart('/');
                MethodInfo method = serviceType.GetMethod(query, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null)
                    ?? throw new MissingMethodException(serviceType.Name + " has no query " + query);
                using (var service = (DomainService)Activator.CreateInstance(serviceType))
                {
                    var result = new XElement("QueryResult", ((IEnumerable)method.Invoke(service, null)).Cast<object>().Select(ToXml));
                    response.ContentType = "application/xml";
                    response.Write(result.ToString());
                }
            }
            catch (Exception error)
            {
                error = (error as TargetInvocationException)?.InnerException ?? error;
                response.Clear();
                response.StatusCode = 500;
                response.ContentType = "text/plain";
                response.Write(error.Message);
            }
            context.ApplicationInstance.CompleteRequest();
        }

        private static XElement ToXml(object entity)
        {
            return new XElement(entity.GetType().Name,
                from property in entity.GetType().GetProperties()
                where property.IsDefined(typeof(DataMemberAttribute)) && Type.GetTypeCode(property.PropertyType) != TypeCode.Object
                let value = property.GetValue(entity)
                where value != null
                select new XElement(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture)));
        }
    }
}
