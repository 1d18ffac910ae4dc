// 업데이트 프로그램(Updater.exe)의 대체 구현 : 업데이트는 하지 않고 실행되었다는 것만 출력한다.
using System;
using System.IO;

namespace Updater
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Updater.exe 실행됨 : " + Directory.GetCurrentDirectory());
        }
    }
}
