namespace ValroZo
{
    using System;
    using VstPublicDelegates;

    /// <summary>
    /// The BridgeForm members its other file calls. A point is stCfgFileBridgePoint (276 bytes:
    /// name at 0, x and y in the fixed picture (640x480) at 256 and 260, pan, tilt and zoom of the
    /// PTZ camera at 264, 268 and 272). The points are triangulated by the bridge's point set (the
    /// bh block at 68 of CBridgeFixedToPtz); in test mode a click in the fixed picture moves the
    /// PTZ camera to the position interpolated in the triangle around it.
    /// </summary>
    public partial class BridgeForm
    {
        private const int BRIDGE_POINT_SIZE = 276;
        private int m_nSelectedPoint = -1;
        private float m_fLastFixedX = 320f;
        private float m_fLastFixedY = 240f;

        /// <summary>
        /// 1 PTZ, 2 fixed, 0 none: the configuration's type, or the server's for a camera the
        /// configuration does not hold.
        /// </summary>
        private unsafe int GetCameraType(int nCamNo)
        {
            sbyte* pName = stackalloc sbyte[256];
            int nType = 0, nLicense = 0;
            if (Module1.ServerSystemGetCameraDetails(this.m_pConfigTemp, nCamNo, pName, 256, &nType, &nLicense, 0))
            {
                return nType;
            }
            return Native.SystemConnectionGetCameraType(this.m_pSystemConnection, nCamNo) == 1 ? 1 : 2;
        }

        private unsafe void FillGUI()
        {
            this.m_oPoints.Clear();
            this.bridgeDlg1.ClearPointList();
            byte* pPoint = stackalloc byte[BRIDGE_POINT_SIZE];
            int nCount = Module1.CfgServerGetBridgePointCount(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo);
            for (int i = 0; i < nCount; i++)
            {
                Module1.RecordClear(pPoint, BRIDGE_POINT_SIZE);
                if (Module1.CfgServerGetBridgePointAt(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo, i, ref *(stCfgFileBridgePoint*) pPoint))
                {
                    float* f = (float*) (pPoint + 256);
                    this.m_oPoints.Add(new float[] { f[0], f[1], f[2], f[3], f[4] });
                    this.bridgeDlg1.AddPoint(new string((sbyte*) pPoint));
                }
            }
            bool bEnabled = false;
            Module1.CfgServerGetBridgeSettings(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo, ref bEnabled);
            this.bridgeDlg1.SetCheckEnableBridge(bEnabled);
            this.m_nSelectedPoint = -1;
            this.UpdateTriangulation();
        }

        private unsafe void RefreshFromGUI()
        {
            Module1.CfgServerClearBridgePointList(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo);
            byte* pPoint = stackalloc byte[BRIDGE_POINT_SIZE];
            for (int i = 0; i < this.m_oPoints.Count; i++)
            {
                Module1.RecordClear(pPoint, BRIDGE_POINT_SIZE);
                Native.CopyString((sbyte*) pPoint, 256u, this.bridgeDlg1.GetPointName(i));
                float* f = (float*) (pPoint + 256);
                for (int v = 0; v < 5; v++)
                {
                    f[v] = this.m_oPoints[i][v];
                }
                Module1.CfgServerAddBridgePoint(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo, ref *(stCfgFileBridgePoint*) pPoint);
            }
            Module1.CfgServerSetBridgeSettings(ref *this.m_pConfigTemp, this.m_nFixedCamNo, this.m_nPtzCamNo, this.bridgeDlg1.GetCheckEnableBridge());
        }

        /// <summary>
        /// The points go to the bridge's point set and are triangulated again; three or more
        /// points that make no triangle (all on one line, or the same place) are invalid.
        /// </summary>
        private unsafe void UpdateTriangulation()
        {
            bh* pSet = (bh*) ((byte*) this.m_pBridge + 68);
            Module1.bhx((global::std.bl*) ((byte*) pSet + 4));
            *((byte*) pSet + 64) = 1;
            byte* pPoint = stackalloc byte[12];
            foreach (float[] oPoint in this.m_oPoints)
            {
                Module1.RecordClear(pPoint, 12);
                *(float*) (pPoint + 4) = oPoint[0];
                *(float*) (pPoint + 8) = oPoint[1];
                Module1.bgg(pSet, (aw*) pPoint);
            }
            bool bTriangles = Module1.cof(this.m_pBridge);
            this.bridgeDlg1.SetStateValidPoints(this.m_oPoints.Count < 3 || bTriangles);
        }

        /// <summary>
        /// The PTZ position for a place in the fixed picture: interpolated in the triangle that
        /// holds it, else the nearest point's.
        /// </summary>
        private unsafe bool MapFixedToPtz(float fX, float fY, out float fPan, out float fTilt, out float fZoom)
        {
            fPan = fTilt = fZoom = 0f;
            if (this.m_oPoints.Count < 3 || !Module1.cof(this.m_pBridge))
            {
                return false;
            }
            byte* pTriangles = (byte*) this.m_pBridge + 68 + 24;
            int* pMap = (int*) *(int*) (pTriangles + 4);
            int nMapSize = *(int*) (pTriangles + 8), nOff = *(int*) (pTriangles + 12), nCount = *(int*) (pTriangles + 16);
            for (int t = 0; t < nCount; t++)
            {
                // One 68-byte triangle per deque block; its vertices' x and y at 32 + 12 v and 36 + 12 v.
                float* pV = (float*) ((byte*) pMap[(nOff + t) % nMapSize] + 32);
                float x0 = pV[0], y0 = pV[1], x1 = pV[3], y1 = pV[4], x2 = pV[6], y2 = pV[7];
                float fDet = (y1 - y2) * (x0 - x2) + (x2 - x1) * (y0 - y2);
                if (fDet == 0f)
                {
                    continue;
                }
                float a = ((y1 - y2) * (fX - x2) + (x2 - x1) * (fY - y2)) / fDet;
                float b = ((y2 - y0) * (fX - x2) + (x0 - x2) * (fY - y2)) / fDet;
                float c = 1f - a - b;
                if (a < -0.001f || b < -0.001f || c < -0.001f)
                {
                    continue;
                }
                float[] p0 = this.FindPoint(x0, y0), p1 = this.FindPoint(x1, y1), p2 = this.FindPoint(x2, y2);
                fPan = a * p0[2] + b * p1[2] + c * p2[2];
                fTilt = a * p0[3] + b * p1[3] + c * p2[3];
                fZoom = a * p0[4] + b * p1[4] + c * p2[4];
                return true;
            }
            float[] oNearest = this.FindPoint(fX, fY);
            fPan = oNearest[2];
            fTilt = oNearest[3];
            fZoom = oNearest[4];
            return true;
        }

        private float[] FindPoint(float fX, float fY)
        {
            float[] oBest = this.m_oPoints[0];
            foreach (float[] oPoint in this.m_oPoints)
            {
                if ((oPoint[0] - fX) * (oPoint[0] - fX) + (oPoint[1] - fY) * (oPoint[1] - fY) < (oBest[0] - fX) * (oBest[0] - fX) + (oBest[1] - fY) * (oBest[1] - fY))
                {
                    oBest = oPoint;
                }
            }
            return oBest;
        }

        private void bridgeDlg1_PointSelected(object sender, SimpleEventArgs e)
        {
            this.m_nSelectedPoint = (int) e.nParam1;
        }

        /// <summary>
        /// A new point joins the last place clicked in the fixed picture to the PTZ camera's
        /// position.
        /// </summary>
        private void bridgeDlg1_PointAdded(object sender, StringEventArgs e)
        {
            this.m_oPoints.Insert(Math.Min((int) e.nParam1, this.m_oPoints.Count), new float[] { this.m_fLastFixedX, this.m_fLastFixedY, this.m_nCurrentPanPos, this.m_nCurrentTiltPos, this.m_nCurrentZoomPos });
            this.UpdateTriangulation();
        }

        private void bridgeDlg1_PointDeleted(object sender, SimpleEventArgs e)
        {
            int nIndex = (int) e.nParam1;
            if (nIndex >= 0 && nIndex < this.m_oPoints.Count)
            {
                this.m_oPoints.RemoveAt(nIndex);
            }
            this.UpdateTriangulation();
        }

        /// <summary>
        /// The selected point takes the PTZ camera's current position.
        /// </summary>
        private void bridgeDlg1_PointSet(object sender, SimpleEventArgs e)
        {
            int nIndex = (int) e.nParam1;
            if (nIndex >= 0 && nIndex < this.m_oPoints.Count)
            {
                this.m_oPoints[nIndex][2] = this.m_nCurrentPanPos;
                this.m_oPoints[nIndex][3] = this.m_nCurrentTiltPos;
                this.m_oPoints[nIndex][4] = this.m_nCurrentZoomPos;
            }
        }

        /// <summary>
        /// The PTZ camera goes to the point's position.
        /// </summary>
        private unsafe void bridgeDlg1_PointCall(object sender, SimpleEventArgs e)
        {
            int nIndex = (int) e.nParam1;
            if (nIndex >= 0 && nIndex < this.m_oPoints.Count)
            {
                float[] oPoint = this.m_oPoints[nIndex];
                Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, oPoint[2], oPoint[3], oPoint[4], true, true, true);
            }
        }

        private void bridgeDlg1_ButtonTestMode(object sender, SimpleEventArgs e)
        {
            this.m_bTestMode = e.nParam1 != 0;
        }

        /// <summary>
        /// A click in the fixed picture places the selected point (and the next one added).
        /// </summary>
        private void bridgeDlg1_FixedWndMouseDown(object sender, PositionEventArgs e)
        {
            if (e.nWidth <= 0 || e.nHeight <= 0)
            {
                return;
            }
            this.m_fLastFixedX = (float) e.nX1 * 640f / (float) e.nWidth;
            this.m_fLastFixedY = (float) e.nY1 * 480f / (float) e.nHeight;
            if (this.m_nSelectedPoint >= 0 && this.m_nSelectedPoint < this.m_oPoints.Count)
            {
                this.m_oPoints[this.m_nSelectedPoint][0] = this.m_fLastFixedX;
                this.m_oPoints[this.m_nSelectedPoint][1] = this.m_fLastFixedY;
                this.UpdateTriangulation();
            }
        }

        /// <summary>
        /// In test mode a place marked in the fixed picture: the PTZ camera looks at its centre.
        /// </summary>
        private unsafe void bridgeDlg1_FixedWndRectDrawn(object sender, PositionEventArgs e)
        {
            float fPan, fTilt, fZoom;
            if (this.m_bTestMode && e.nWidth > 0 && e.nHeight > 0
                && this.MapFixedToPtz((float) (e.nX1 + e.nX2) * 320f / (float) e.nWidth, (float) (e.nY1 + e.nY2) * 240f / (float) e.nHeight, out fPan, out fTilt, out fZoom))
            {
                Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, fPan, fTilt, fZoom, true, true, true);
            }
        }
    }
}
