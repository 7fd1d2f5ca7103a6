<?xml version="1.0" encoding="UTF-8"?>
<!-- Stand-in for the vessel-traffic service (vessel positions of the download region), served on
     127.0.0.1 by a static HTTP server; read by CalviNor.VehicleTracking.Business.DownloadVehicleInfo. -->
<kml xmlns="http://www.opengis.net/kml/2.2">
<Document>
  <Placemark>
    <name>NORTE TANKER</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000001</value></Data>
      <Data name="SHIPTYPE"><value>80</value></Data>
      <Data name="SPEED"><value>10.0</value></Data>
      <Data name="COURSE"><value>185</value></Data>
      <Data name="STATUS"><value>0</value></Data>
      <Data name="DWT"><value>100000</value></Data>
      <Data name="FLAG"><value>PT</value></Data>
      <Data name="IMO"><value>9000001</value></Data>
    </ExtendedData>
    <Point><coordinates>-8.800,42.190,0</coordinates></Point>
  </Placemark>
  <Placemark>
    <name>ATLANTIC CARGO</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000002</value></Data>
      <Data name="SHIPTYPE"><value>70</value></Data>
      <Data name="SPEED"><value>12.0</value></Data>
      <Data name="COURSE"><value>10</value></Data>
      <Data name="STATUS"><value>0</value></Data>
      <Data name="DWT"><value>20000</value></Data>
      <Data name="FLAG"><value>PT</value></Data>
      <Data name="IMO"><value>9000002</value></Data>
    </ExtendedData>
    <Point><coordinates>-8.950,42.180,0</coordinates></Point>
  </Placemark>
  <Placemark>
    <name>PESCADOR UM</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000003</value></Data>
      <Data name="SHIPTYPE"><value>30</value></Data>
      <Data name="SPEED"><value>0.0</value></Data>
      <Data name="COURSE"><value>270</value></Data>
      <Data name="STATUS"><value>1</value></Data>
      <Data name="DWT"><value>300</value></Data>
      <Data name="FLAG"><value>PT</value></Data>
      <Data name="IMO"><value>9000003</value></Data>
    </ExtendedData>
    <Point><coordinates>-8.820,42.250,0</coordinates></Point>
  </Placemark>
  <Placemark>
    <name>OCEAN TANKER</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000004</value></Data>
      <Data name="SHIPTYPE"><value>84</value></Data>
      <Data name="SPEED"><value>14.0</value></Data>
      <Data name="COURSE"><value>0</value></Data>
      <Data name="STATUS"><value>0</value></Data>
      <Data name="DWT"><value>150000</value></Data>
      <Data name="FLAG"><value>LR</value></Data>
      <Data name="IMO"><value>9000004</value></Data>
    </ExtendedData>
    <Point><coordinates>-10.500,42.000,0</coordinates></Point>
  </Placemark>
  <Placemark>
    <name>RIA FERRY</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000005</value></Data>
      <Data name="SHIPTYPE"><value>60</value></Data>
      <Data name="SPEED"><value>11.0</value></Data>
      <Data name="COURSE"><value>90</value></Data>
      <Data name="STATUS"><value>0</value></Data>
      <Data name="DWT"><value>800</value></Data>
      <Data name="FLAG"><value>ES</value></Data>
      <Data name="IMO"><value>9000005</value></Data>
    </ExtendedData>
    <Point><coordinates>-8.750,42.240,0</coordinates></Point>
  </Placemark>
  <Placemark>
    <name>FAR AWAY CARGO</name>
    <ExtendedData>
      <Data name="MMSI"><value>263000006</value></Data>
      <Data name="SHIPTYPE"><value>71</value></Data>
      <Data name="SPEED"><value>13.0</value></Data>
      <Data name="COURSE"><value>45</value></Data>
      <Data name="STATUS"><value>0</value></Data>
      <Data name="DWT"><value>30000</value></Data>
      <Data name="FLAG"><value>PA</value></Data>
      <Data name="IMO"><value>9000006</value></Data>
    </ExtendedData>
    <Point><coordinates>-15.000,40.000,0</coordinates></Point>
  </Placemark>
</Document>
</kml>
