using System;
using clTubes;

// a calling program's part: tube data from its float array, then the superheat zone of an evaporator
float[] flTube = new float[121];
// The array needs 121 entries because AssignTubeData reads indices up to 120; entries not set here
// stay 0.
flTube[(int)cTUBEData.COTube.eCOTube_Length] = 2.0f;
flTube[(int)cTUBEData.COTube.eCOTube_S_IntM] = 0.04f;
flTube[(int)cTUBEData.COTube.eCOTube_IFIN_Ddp] = 0.0095f;
flTube[(int)cTUBEData.COTube.eCOTube_IFIN_Dwall] = 0.01f;
cTUBEData TDat = new cTUBEData();
cTubes.AssignTubeData(TDat, flTube);

// R134a vapour: 20 kg/m3, cp 1100 J/(kg K), 0.012 W/(m K), 1.2e-5 Pa s; 0.2 kg/s in 4 circuits, 40 tubes in 2 passes
double rWM = 0.2, ROV = 20, MUV = 1.2e-5;
// Flow per tube is 0.2 kg/s × 2 passes / 40 tubes = 0.01 kg/s, the same as Get_rWMT gives with all
// 4 circuits on.
double RMFRt = rWM * 2 / 40;
long lngErr = 0;
string sErrMsg = "";

// The length passed is twice TDat.Length, which is 4 m here.
double kt = cTubes.Get_HTCt1ph(3, RMFRt, ROV, 1100, 0.012, MUV, TDat.tIFIN.Dtip, TDat.tIFIN.Dbase, TDat.SintM, 2 * TDat.Length, ref lngErr, ref sErrMsg);
Console.WriteLine($"Get_HTCt1ph: {kt:0.0} W/(m2 K), lngErr {lngErr}, '{sErrMsg}'");

double[] dblOUT = new double[10];
double dblDp = cDpTubes.Get_DpSH(RMFRt, rWM, 4, 0.012, 0.025, 0.1, TDat.tIFIN.Dtip, TDat.tIFIN.Dbase, 0.5, ROV, MUV, 1, 0.5, 0.4, dblOUT, ref lngErr, ref sErrMsg);
Console.WriteLine($"Get_DpSH: {dblDp:0.0} Pa (tubes {dblOUT[1]:0.0}, end cover {dblOUT[2]:0.0}, nozzle {dblOUT[3]:0.0}), lngErr {lngErr}, '{sErrMsg}'");

cTubes.CheckRefrigerantVelocity(rWM, 40, 2, 4, 4, TDat.tIFIN.Dtip, TDat.tIFIN.Dbase, ROV, 1, 10, ref lngErr, ref sErrMsg, true);
Console.WriteLine($"CheckRefrigerantVelocity: lngErr {lngErr}, '{sErrMsg}'");
