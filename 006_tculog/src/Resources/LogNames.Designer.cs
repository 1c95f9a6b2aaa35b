namespace tcu_log.Resources
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class LogNames
  {
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal LogNames()
    {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(resourceMan, null))
        {
          resourceMan = new global::System.Resources.ResourceManager("tcu_log.Resources.LogNames", typeof(LogNames).Assembly);
        }
        return resourceMan;
      }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    internal static string txt_01
    {
      get { return ResourceManager.GetString("txt_01", resourceCulture); }
    }

    internal static string txt_02
    {
      get { return ResourceManager.GetString("txt_02", resourceCulture); }
    }

    internal static string txt_03
    {
      get { return ResourceManager.GetString("txt_03", resourceCulture); }
    }

    internal static string txt_04
    {
      get { return ResourceManager.GetString("txt_04", resourceCulture); }
    }

    internal static string txt_05
    {
      get { return ResourceManager.GetString("txt_05", resourceCulture); }
    }

    internal static string txt_06
    {
      get { return ResourceManager.GetString("txt_06", resourceCulture); }
    }

    internal static string txt_07
    {
      get { return ResourceManager.GetString("txt_07", resourceCulture); }
    }

    internal static string txt_08
    {
      get { return ResourceManager.GetString("txt_08", resourceCulture); }
    }

    internal static string txt_20
    {
      get { return ResourceManager.GetString("txt_20", resourceCulture); }
    }

    internal static string txt_21
    {
      get { return ResourceManager.GetString("txt_21", resourceCulture); }
    }

    internal static string txt_22
    {
      get { return ResourceManager.GetString("txt_22", resourceCulture); }
    }

    internal static string txt_23
    {
      get { return ResourceManager.GetString("txt_23", resourceCulture); }
    }

    internal static string txt_24
    {
      get { return ResourceManager.GetString("txt_24", resourceCulture); }
    }

    internal static string txt_25
    {
      get { return ResourceManager.GetString("txt_25", resourceCulture); }
    }

    internal static string txt_28
    {
      get { return ResourceManager.GetString("txt_28", resourceCulture); }
    }

    internal static string txt_29
    {
      get { return ResourceManager.GetString("txt_29", resourceCulture); }
    }

    internal static string txt_2A
    {
      get { return ResourceManager.GetString("txt_2A", resourceCulture); }
    }

    internal static string txt_2B
    {
      get { return ResourceManager.GetString("txt_2B", resourceCulture); }
    }

    internal static string txt_F7
    {
      get { return ResourceManager.GetString("txt_F7", resourceCulture); }
    }

    internal static string txt_F8
    {
      get { return ResourceManager.GetString("txt_F8", resourceCulture); }
    }

    internal static string txt_F9
    {
      get { return ResourceManager.GetString("txt_F9", resourceCulture); }
    }

    internal static string txt_FA
    {
      get { return ResourceManager.GetString("txt_FA", resourceCulture); }
    }

    internal static string txt_FB
    {
      get { return ResourceManager.GetString("txt_FB", resourceCulture); }
    }

    internal static string txt_FC
    {
      get { return ResourceManager.GetString("txt_FC", resourceCulture); }
    }

    internal static string txt_FD
    {
      get { return ResourceManager.GetString("txt_FD", resourceCulture); }
    }

    internal static string txt_FE
    {
      get { return ResourceManager.GetString("txt_FE", resourceCulture); }
    }

    internal static string txt_FF
    {
      get { return ResourceManager.GetString("txt_FF", resourceCulture); }
    }
  }
}
