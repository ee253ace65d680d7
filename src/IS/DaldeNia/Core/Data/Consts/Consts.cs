// The code names the constant classes of IS.DaldeNia.Core.Data.Consts through their namespace
// (Consts.PlatformActionTypeConsts.IssueGrz) from namespaces that do not contain it.
global using Consts = IS.DaldeNia.Core.Data.Consts;
