<%@ Application Inherits="CommunicationRig.MvcApplication" %>
