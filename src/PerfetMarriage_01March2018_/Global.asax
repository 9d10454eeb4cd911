<%@ Application Language="C#" Inherits="PerfetMarriage_01March2018_.Global" %>
