<%@ WebHandler Language="C#" Class="CitizenPortal.Job.CaptchaGenerator" %>
