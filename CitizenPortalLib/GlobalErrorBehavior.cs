using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web.Compilation;
using log4net;

namespace CitizenPortalLib
{
    /// <summary>Puts an error handler of the given type on every channel of the service.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GlobalErrorBehaviorAttribute : Attribute, IServiceBehavior
    {
        private readonly Type m_ErrorHandlerType;

        public GlobalErrorBehaviorAttribute(Type errorHandlerType)
        {
            m_ErrorHandlerType = errorHandlerType;
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            IErrorHandler handler = (IErrorHandler)Activator.CreateInstance(m_ErrorHandlerType);
            foreach (ChannelDispatcherBase dispatcher in host.ChannelDispatchers)
            {
                ((ChannelDispatcher)dispatcher).ErrorHandlers.Add(handler);
            }
        }

        public void Validate(ServiceDescription description, ServiceHostBase host)
        {
        }
    }

    /// <summary>The services' host factory (Factory in their .svc): Mono's ServiceHost takes only ServiceBehaviorAttribute from the
    /// service class, so this adds its GlobalErrorBehavior.</summary>
    public class GlobalErrorServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            Type serviceType = BuildManager.GetType(constructorString, true);
            ServiceHost host = new ServiceHost(serviceType, baseAddresses);
            foreach (GlobalErrorBehaviorAttribute behavior in serviceType.GetCustomAttributes(typeof(GlobalErrorBehaviorAttribute), true))
            {
                host.Description.Behaviors.Add(behavior);
            }
            return host;
        }
    }

    /// <summary>Logs the exceptions of a service; the fault sent back is WCF's own.</summary>
    public class GlobalErrorHandler : IErrorHandler
    {
        private static readonly ILog m_Log = LogManager.GetLogger(typeof(GlobalErrorHandler));

        static GlobalErrorHandler()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        public bool HandleError(Exception error)
        {
            m_Log.Error("Service error", error);
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
        }
    }
}
