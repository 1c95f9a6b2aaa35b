using System.Runtime.InteropServices;

// S_params_GalbeNix.pipeName is read from this GUID.
[assembly: Guid("6f3c2a71-5d4e-4b8a-9c1f-2e7d8a9b0c34")]
