/*
 * Holds the contents of ResourcesPackages.cfg, as filled by Common.LoadResourcesPackagesBySubGame,
 * and finds a package by its name.
 */
using System.Collections.Generic;

namespace AssetBundleBrowser.AssetBundlePacker
{
    /// <summary>
    /// The contents of ResourcesPackages.cfg: named groups of assets.
    /// </summary>
    public class ResourcesPackagesData
    {
        public List<Package> Packages = new List<Package>();

        public class Package
        {
            public string PackageName;
            public List<string> AssetList = new List<string>();
        }
    }

    public class ResourcesPackages
    {
        public ResourcesPackagesData Data = new ResourcesPackagesData();

        public ResourcesPackagesData.Package Find(string package_name)
        {
            // Names are matched exactly, with case counting. The result is null when no package
            // matches, and the earliest package wins when names repeat.
            return Data.Packages.Find(p => p.PackageName == package_name);
        }
    }
}
