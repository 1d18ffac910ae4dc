// 입찰 서비스, 순위체크 서비스, 검색광고 API 의 대체 프로그램 : SERVICES.exe <포트> [데이터 파일]
using System;
using System.IO;
using System.Threading;

namespace SERVICES
{
    static class Program
    {
        static void Main(string[] iARGS)
        {
            int cmPORT = Convert.ToInt32(iARGS[0]);
            string cmDATA = iARGS.Length > 1 ? iARGS[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DATA.json");

            gSERVICE_CLASS cmSERVICE = new gSERVICE_CLASS(cmDATA);
            cmSERVICE.gmSTART(cmPORT);
            Console.WriteLine("대체 서비스 시작 : http://127.0.0.1:" + cmPORT + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
