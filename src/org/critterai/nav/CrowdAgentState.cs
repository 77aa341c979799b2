using System;
using UnityEngine;
using System.Runtime.InteropServices;

namespace org.critterai.nav
{
    /// <summary>
    /// Defines the type of crowd member output and optimization flags to use.
    /// </summary>
    [Flags()]
        public enum CrowdUpdateFlags : byte
    {
        AnticipateTurns = 1, 
        
        ObstacleAvoidance = 2, 
        
        CrowdSeparation = 4, 
        
        OptimizeVis = 8, 
        
        OptimizeTopo = 16
    }
    
    public enum CrowdAgentState : byte
    {
        Invalid = 0,
        OnMesh = 1,
        OffMesh = 2,
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct CrowdAgentCoreState
    {
        public CrowdAgentState state;
        public uint positionPoly;
        public uint targetPoly;
        public uint nextCornerPoly;
        
        public int neighborCount;
        public float desiredSpeed;

        public Vector3 position;
        private Vector3 disp;
        public Vector3 desiredVelocity;
        private Vector3 nvel;
        public Vector3 velocity;
        public Vector3 target;
        public Vector3 nextCorner;

    }
    
    /// <summary>
    /// Contains information about a nearby crowd neighbor.
    /// </summary>
    public struct CrowdNeighbor
    {
        public int index;
        public float distance;

        public const int MaxNeighbors = 6;
    }
    
    public struct NavmeshBVNode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] boundsMin;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] boundsMax;
        
        public int i;
    }
    
    /// <summary>
    /// Nav Navmesh detail triangle and vertex data.
    /// </summary>
    public struct NavmeshDetailMesh
    {
        /// <summary>
        /// The vertex index base for the polygon detail.
        /// </summary>
        public uint vertBase;
        
        /// <summary>
        /// The triangle index base for the polgyon detail.
        /// </summary>
        public uint triBase;
        
        /// <summary>
        /// The number of vertices.
        /// </summary>
        public byte vertCount;
        
        /// <summary>
        /// The number of triangles.
        /// </summary>
        public byte triCount;
    }
    
    
    [Flags()]
    public enum NavStatus : uint
    {
        // High level status.
		Failure = 0x80000000, 			// Operation failed.
		Sucess = 0x40000000,			// Operation succeed.
		InProgress = 0x20000000,		// Operation still in progress.
		
		// Detail information for status.
		WrongMagic = 0x00000001,		// Input data is not recognized.
		WrongVersion = 0x00000002,		// Input data is in wrong version.
		OutOfMemory = 0x00000004,		// Operation ran out of memory.
		InvalidParam = 0x00000008,		//.An input parameter was invalid.
		BufferTooSmall = 0x00000010,	// Result buffer for the query was too small to store all results.
		OutOfNodes = 0x00000020,		// Query ran out of nodes during search.
		PartialResult = 0x00000040,		// Query did not reach the end location, returning best guess. 

    }
}
