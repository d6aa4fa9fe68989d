using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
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
