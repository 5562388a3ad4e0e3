CREATE DATABASE IF NOT EXISTS auditionbuilder;
CREATE USER IF NOT EXISTS 'auditionbuilder'@'localhost' IDENTIFIED BY 'auditionbuilder';
GRANT ALL ON auditionbuilder.* TO 'auditionbuilder'@'localhost';
USE auditionbuilder;
CREATE TABLE IF NOT EXISTS project (project_id INT AUTO_INCREMENT PRIMARY KEY, project_name VARCHAR(200),
  place VARCHAR(200), startdate DATETIME, enddate DATETIME, director_id INT, project_desc TEXT);
CREATE TABLE IF NOT EXISTS audition (audition_id INT AUTO_INCREMENT PRIMARY KEY, project_id INT, user_id INT,
  audition_desc TEXT);
CREATE TABLE IF NOT EXISTS mail (mail_id INT AUTO_INCREMENT PRIMARY KEY, sender_id INT, receiver_id INT,
  mailmsg TEXT);
